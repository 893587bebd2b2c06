/*
 * Holds product and group ids and a nullable LastSold_GT date that stays null unless assigned.
 */
using System;

namespace EntityServices.DTO
{
    public class viewProductLastSoldSearchDTO : BaseSearchDTO
    {
        public viewProductLastSoldSearchDTO()
        {
        }

        public long ProductId { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? LastSold_GT { get; set; }
    }
}
