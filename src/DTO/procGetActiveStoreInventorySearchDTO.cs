/*
 * Search DTO for procGetActiveStoreInventory carrying one InvGroupId, which must be given at
 * construction.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class procGetActiveStoreInventorySearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Declaring this constructor removes the parameterless one, so every instance is created
        /// with an InvGroupId.
        /// </summary>
        public procGetActiveStoreInventorySearchDTO(long invGroupId)
        {
            InvGroupId = invGroupId;
        }
        public long InvGroupId { get; set; }
    }
}
