/*
 * Fill-request search criteria, where numeric ids start at zero and flags start false, except
 * IsProcessed.
 */
using System;

namespace EntityServices.DTO
{
    public class viewFillRequestSearchDTO : BaseSearchDTO
    {
        public Int64 CompanyCode = 0;
        public Int64 InvGroupId = 0;
        public Int64 WorkstationId = 0;
        public Boolean SpanProducts = false;
        public Int64 ProductId = 0;
        /// <summary>
        /// Nullable, so it starts unset rather than false.
        /// </summary>
        public Boolean? IsProcessed = null;

        public viewFillRequestSearchDTO()
        {
        }
    }

}
