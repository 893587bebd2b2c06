using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class ASPDNSF_ProductSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The lists start empty, so callers can read Count without a null check.
        /// </summary>
        public ASPDNSF_ProductSearchDTO()
        {
            WebProductGUID_List = new List<string>();
            WebSkuList = new List<string>();
        }

        public long CompanyCode { get; set; }
        public string WebProductGUID { get; set; }
        public List<string> WebProductGUID_List { get; set; }
        public string WebSku { get; set; }
        public List<string> WebSkuList { get; set; }
    }
}
