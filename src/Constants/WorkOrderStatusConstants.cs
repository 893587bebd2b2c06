/*
 * Three uppercase work-order states, each value equal to its field name.
 */
namespace EntityServices.Constants
{
    public class WorkOrderStatusConstants
    {
        public const string OPEN = "OPEN";
        public const string COMPLETE = "COMPLETE";
        public const string VOIDED = "VOIDED";
    }
}
