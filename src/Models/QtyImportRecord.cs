/*
 * Holds one row of a quantity import read with CsvHelper, where Quantity is the only field without
 * the Optional attribute.
 */
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models;
using System;

namespace EntityServices.Models
{
    public class QtyImportRecord
    {
        [CsvHelper.Configuration.Attributes.Optional]
        public string SkuExtended { get; set; }
        /// <summary>
        /// Not marked Optional, so CsvHelper's default header validation expects this column to be
        /// present.
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Date, Time and the combined DateTime are kept as raw strings, and nothing here parses
        /// them.
        /// </summary>
        [CsvHelper.Configuration.Attributes.Optional]
        public string Date { get; set; }
        [CsvHelper.Configuration.Attributes.Optional]
        public string Time { get; set; }
        [CsvHelper.Configuration.Attributes.Optional]
        public string DateTime { get; set; }
        [CsvHelper.Configuration.Attributes.Optional]
        public string Udf1 { get; set; }
        [CsvHelper.Configuration.Attributes.Optional]
        public string BinInfo { get; set; }
    }
}
