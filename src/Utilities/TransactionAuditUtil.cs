/*
 * Sends a transaction audit to the server through an RPC call and joins log text line by line.
 * CreateTransactionAudit copies the DTO into TransactionAuditParams and invokes
 * TransactionAuditRpc.CreateAudit through the given PersistenceManager, retrying once when the
 * returned Log holds one specific message. AppendLog appends an entry to a log string.
 */
using System;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using EntityServices.DTO;

namespace EntityServices.Utilities
{
    public static class TransactionAuditUtil
    {
        public static MethodResult<Entity> CreateTransactionAudit(PersistenceManager manager,
            procCreateTransactionAuditSearchDTO dto, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Starts as an empty result, so the method still has a value to return if the RPC call
            // or the cast throws.
            MethodResult<Entity> result = new MethodResult<Entity>();
            try
            {
                //Save Audit
                TransactionAuditParams transactionAuditParams = new TransactionAuditParams()
                {
                    CompanyCode = dto.CompanyCode,
                    AuditLog = dto.AuditLog,
                    AuditTimestampUTC = dto.AuditTimestampUTC,
                    Cashier = dto.Cashier,
                    InvGroupId = dto.InvGroupId,
                    LoggenInUser = dto.LoggenInUser,
                    ManagerOverrideId = dto.ManagerOverrideId,
                    OverrideRequired = dto.OverrideRequired,
                    TransactionDetailId = dto.TransactionDetailId,
                    TransactionId = dto.TransactionId,
                    TransactionNumber = dto.TransactionNumber,
                    WorkOrderDetailId = dto.WorkOrderDetailId,
                    WorkOrderId = dto.WorkOrderId,
                    WorkOrderNumber = dto.WorkOrderNumber,
                    WorkstationId = dto.WorkstationId,
                    RecoveryJSON = dto.RecoveryJSON
                };
                // With num = 1 the RPC runs at most twice: the first pass may retry and drops num
                // to 0, and the second pass always breaks.
                int num = 1;
                while (true)
                {
                    result = (MethodResult<Entity>)(object)manager.InvokeServerMethod(new ServerRpcPersistenceDelegate(TransactionAuditRpc.CreateAudit), (object)transactionAuditParams);
                    // A null result gives a null Log, which differs from the message, so the loop
                    // stops and null is returned.
                    if (result?.Log != "Unable to invoke EntityRelations.Initialize reflectively" || num <= 0)
                        break;
                    --num;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return result;
        }

        public static string AppendLog(ref string log, string newEntry)
        {
            // A newline goes in only when log already holds visible text. "a" plus "b" gives "a",
            // a newline and "b". With null or "  ", no newline is added, so "  " plus "b" gives "
            // b".
            if (!string.IsNullOrWhiteSpace(log))
            {
                log += Environment.NewLine;
            }

            log += newEntry;

            return log;
        }
    }
}
