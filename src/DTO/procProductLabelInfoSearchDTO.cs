/*
 * Search DTO for procProductLabelInfo, holding an InvGroupId and ProductIds as one string.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class procProductLabelInfoSearchDTO : BaseSearchDTO
    {
        public long InvGroupId { get; set; }
        public string ProductIds { get; set; }
    }
}
