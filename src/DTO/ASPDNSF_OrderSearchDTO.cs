using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class ASPDNSF_OrderSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The lists start empty, so callers can read Count without a null check.
        /// </summary>
        public ASPDNSF_OrderSearchDTO()
        {
            OrderGUID_List = new List<string>();
        }

        public long CompanyCode { get; set; }
        public string OrderGUID { get; set; }
        public List<string> OrderGUID_List { get; set; }
    }
}
