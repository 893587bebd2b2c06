/*
 * Collects the outcome of push calls: per-outcome counters, cart messages, log text, the raw
 * response and the last exception, which a2cProductVariant.update fills for one request.
 */
using System;
using System.Collections.Generic;

using EntityServices.Api2Cart.Json;

namespace EntityServices.Api2Cart
{
    public class a2cResultInfo
    {
        /// <summary>
        /// Lists and strings start empty so callers can append without null checks; ResultString,
        /// SkuExtended and OrderList stay null until assigned.
        /// </summary>
        public a2cResultInfo()
        {
            LogString = string.Empty; 
            ReturnMessage = new List<string>();
            RequestDetail = new List<string>();
            Exception = null;
            UpdatedCount = 0;

            RawResponse = string.Empty;


        }
        public string LogString; 
        public string ResultString { get; set; }

        public string RawResponse { get; set; }
        public int Count_Success { get; set; }
 
        public int Count_UpdateCountNull { get; set; }
 
        public int Count_ResultNull { get; set; }
 
        public int Count_Exception { get; set; }
 
        public int Count_PushFailed { get; set; }
        public int Count006 { get; set; }
 
        public int Count_ProductNotFound { get; set; }

        public List<string> ReturnMessage { get; set; }
 
        public List<string> RequestDetail { get; set; }
 
        public Exception Exception { get; set; }

        public List<Json.Order> OrderList;
        public int UpdatedCount { get; set; }

        /// <summary>
        /// Only code in the same assembly can set this; update copies the cart's return_code into
        /// it.
        /// </summary>
        public int ReturnCode { get; internal set; }

        public string SkuExtended { get; set; }
    }
}
