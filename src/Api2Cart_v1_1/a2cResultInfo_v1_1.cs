/*
 * Carries the outcome of a cart operation: a log text, counters, messages, an exception and, for
 * order fetches, the orders. The constructor fills LogString and both string lists so callers can
 * append without null checks, while OrderList and Exception start null.
 */
using System;
using System.Collections.Generic;
using EntityServices.Models;


namespace EntityServices.Api2Cart_v1_1
{
    public class a2cResultInfo_v1_1
    {
        public a2cResultInfo_v1_1()
        {
            // Empty rather than null, so appending with += always builds on a string.
            this.LogString = String.Empty;
            this.ReturnMessage = new List<string>();
            this.RequestDetail = new List<string>();
            this.Exception = null;
        }

        public string ResultString
        {
            get;
            set;
        }

        public string LogString;

        public string RawResponse
        {
            get;
            set;
        }



        public int Count_Success
        {
            get;
            set;
        }

        public int Count_UpdateCountNull
        {
            get;
            set;
        }

        public int Count_ResultNull
        {
            get;
            set;
        }

        public int Count_Exception
        {
            get;
            set;
        }

        public int Count_PushFailed
        {
            get;
            set;
        }

        public int Count006
        {
            get;
            set;
        }


        public int Count_ProductNotFound
        {
            get;
            set;
        }

        public List<String> ReturnMessage
        {
            get;
            set;
        }
        public List<String> RequestDetail
        {
            get;
            set;
        }
        public Exception Exception
        {
            get;
            set;
        }
         public int UpdatedCount
        {
            get;
            set;
        }
        /// <summary>
        /// Left null by the constructor; the order fetch sets it once every page has been read.
        /// </summary>
        public List<RT2_5.Models.Api2Cart_v1_1.Json.Order> OrderList;
        /// <summary>
        /// Only code inside this assembly can set it, but any caller can read it.
        /// </summary>
        public int ReturnCode { get; internal set; }

        public string SkuExtended { get; set; }
    }
}
