/*
 * Search DTO for procGetProductIdByVendorBarcode with an optional VendorId and a SearchValue
 * string.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class procGetProductIdByVendorBarcodeSearchDTO :BaseSearchDTO
    {
        public long? VendorId { get; set; }
        public string SearchValue { get; set; }
    }
}
