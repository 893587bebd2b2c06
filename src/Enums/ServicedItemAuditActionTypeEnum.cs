namespace EntityServices.Enums
{
/// <summary>
/// InitailReceive is 0, so an unset audit action reads as a first receive.
/// </summary>
public enum ServicedItemAuditActionTypeEnum
{
    /// <summary>
    /// First time a serviced item is received for a customer
    /// </summary>
    InitailReceive,
    AttachToWorkOrder,
    WorkOrderCompleted,
    RemovedFromWorkOrder
}
}
