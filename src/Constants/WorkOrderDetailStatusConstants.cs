/*
 * Lists six uppercase statuses for a work-order line; IN-PROGRESS uses a hyphen while the others
 * use spaces. Declaration order is not enforced as a sequence.
 */
namespace EntityServices.Constants
{
    public class WorkOrderDetailStatusConstants
    {
        public const string Unassigned = "UNASSIGNED";

        public const string Assigned = "ASSIGNED";

        public const string InProgress = "IN-PROGRESS";

        public const string PendingReceiving = "PENDING RECEIVING";
        
        public const string WaitingOnCustomerFeedback = "WAITING ON CUSTOMER FEEDBACK";
        
        public const string WorkComplete = "WORK COMPLETE";
    }
}
