/*
 * Turns one TransactionAuditParams into a saved TransactionAudit row through a server method that
 * takes a PersistenceManager and loose object args. The method reports through a
 * MethodResult<Entity> instead of throwing. Missing parameters return early with ContinueOn false,
 * a completed save returns ContinueOn true with the row, and any exception is kept in Exception
 * and Log.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Server methods of the transaction audit trail.</summary>
    public static class TransactionAuditRpc
    {
        /// <summary>Server method: args[0] is a TransactionAuditParams. Writes it as one TransactionAudit row and saves it.
        /// Answers a MethodResult&lt;Entity&gt; holding the saved row (ContinueOn true), or the failure in Log and Exception.</summary>
        public static object CreateAudit(PersistenceManager manager, params object[] args)
        {
            // The Log starts with the method name, and each outcome below appends one line to it.
            var result = new MethodResult<Entity> { ResultList = new List<Entity>(), Log = "CreateAudit" };
            try
            {
                // Both the length and the type are checked, so an empty args array or an object of
                // another type ends here. ContinueOn stays false and Exception stays null, so only
                // Log tells this case apart.
                if (!(args.Length > 0 && args[0] is TransactionAuditParams p))
                {
                    result.Log += Environment.NewLine + "No audit parameters were given.";
                    return result;
                }
                var audit = manager.CreateEntity<TransactionAudit>();
                // The Id comes from the manager's id generation, not from the parameters, which
                // carry no id.
                manager.GenerateId(audit, TransactionAuditDataRow.IdEntityColumn);
                audit.CompanyCode = p.CompanyCode;
                audit.InvGroupId = p.InvGroupId;
                audit.WorkstationId = p.WorkstationId;
                audit.LoggenInUser = p.LoggenInUser;
                audit.Cashier = p.Cashier;
                audit.TransactionNumber = p.TransactionNumber;
                audit.TransactionId = p.TransactionId;
                audit.TransactionDetailId = p.TransactionDetailId;
                audit.WorkOrderNumber = p.WorkOrderNumber;
                audit.WorkOrderId = p.WorkOrderId;
                audit.WorkOrderDetailId = p.WorkOrderDetailId;
                audit.AuditLog = p.AuditLog;
                audit.ManagerOverrideId = p.ManagerOverrideId;
                audit.OverrideRequired = p.OverrideRequired;
                audit.AuditTimestampUTC = p.AuditTimestampUTC;
                audit.RecoveryJSON = p.RecoveryJSON;
                // The row is added to the manager before the save, and only this one row is handed
                // to SaveChanges.
                audit.AddToManager();
                manager.SaveChanges(new EntityList<Entity> { audit });
                // The row joins the result only after SaveChanges returns, so a failed save leaves
                // ResultList empty.
                result.ResultList.Add(audit);
                result.ContinueOn = true;
                result.Log += Environment.NewLine + "Audit saved.";
            }
            catch (Exception ex)
            {
                // A failure at any step, the save included, lands here with ContinueOn still
                // false.
                result.Exception = ex;
                result.Log += Environment.NewLine + "Exception Thrown:" + ex.Message;
            }
            return result;
        }
    }
}
