/*
 * Search values for work order statuses by name; Inactive and IsFactory are nullable, so each can
 * stay unset.
 */
namespace EntityServices.DTO
{
    public class WorkOrderStatusSearchDTO : BaseSearchDTO
    {
        public bool? Inactive { get; set; }
        public bool? IsFactory { get; set; }
        public string StatusName { get; set; }
    }
}
