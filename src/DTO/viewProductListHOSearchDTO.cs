/*
 * Search criteria with a company code, a Sku string, an optional Modifydate and three product-type
 * flags that all start false.
 */
using System;

namespace EntityServices.DTO {

    public class viewProductListHOSearchDTO : BaseSearchDTO {

        public viewProductListHOSearchDTO() {
        }

        public long CompanyCode { get; set; }
        public string Sku { get; set; }
        public DateTime? Modifydate { get; set; }
        public bool IsFlashItem { get; set; }
        public bool IsArPayment { get; set; }

        public bool IsLabor { get; set; }
    }
}
