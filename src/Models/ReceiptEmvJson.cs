/*
 * Wraps a list of Shift4 receipt objects under the lowercase JSON property receipt.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EntityServices.Models
{
    public class ReceiptEmvJson
    {
        public List<Shift4Classes.Models.receiptObject> receipt { get; set; }
    }
}
