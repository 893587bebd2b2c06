using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class viewWorkstationNameSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The lists start empty, so callers can read Count without a null check.
        /// </summary>
        public viewWorkstationNameSearchDTO()
        {
            InvGroupIds = new List<long>();
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public List<long> InvGroupIds { get; set; }
        public long WorkstationId { get; set; }
    }
}
