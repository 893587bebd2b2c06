/*
 * Calls the dbo.procCreateTransactionAudit stored procedure with sixteen values taken from a
 * procCreateTransactionAuditSearchDTO. It returns whatever rows the procedure yields as
 * procCreateTransactionAudit entities. Only SearchBy does work: it checks the manager connection,
 * builds every parameter, adds them all to the query and runs it once. The logging level and
 * exception context come from an ExCoreInfo argument rather than a plain string. When
 * disconnected, given another DTO type, or on an exception, the caller gets an empty list.
 */
using System;
using EntityServices.DTO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.Models;
using RT2_5.Models.Unmapped;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Implements only IDisposable, not IPersistenceService, so it offers SearchBy alone and has no
    /// GetById or ToEntityList members.
    /// </summary>
    public class procCreateTransactionAuditService : IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// strategy is accepted but never used. exCoreInfo must be non-null, because its
        /// LoggingLevel is read on the next line, outside the try block.
        /// </summary>
        public EntityList<procCreateTransactionAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procCreateTransactionAudit> entities = new EntityList<procCreateTransactionAudit>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entities;
            }
            try
            {
                // Any other DTO type, or null, skips the call and returns the empty list with no
                // log entry.
                if (searchParams is procCreateTransactionAuditSearchDTO)
                {
                    procCreateTransactionAuditSearchDTO searchParameters = searchParams as procCreateTransactionAuditSearchDTO;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procCreateTransactionAudit", typeof(procCreateTransactionAudit));
                    RdbParameter companycodeparam = new RdbParameter("@pCompanyCode", System.Data.DbType.Int64);
                    companycodeparam.Value = searchParameters.CompanyCode;
                    RdbParameter invgroupidparam = new RdbParameter("@pInvGroup", System.Data.DbType.Int64);
                    invgroupidparam.Value = searchParameters.InvGroupId;
                    RdbParameter workstationidparam = new RdbParameter("@pWorkstationId", System.Data.DbType.Int64);
                    workstationidparam.Value = searchParameters.WorkstationId;
                    // Property and parameter names differ here: LoggenInUser feeds @pLoggedInUser,
                    // and Cashier feeds @pCashierId below. Map by this code, not by matching
                    // names.
                    RdbParameter userparam = new RdbParameter("@pLoggedInUser", System.Data.DbType.Int64);
                    userparam.Value = searchParameters.LoggenInUser;
                    RdbParameter cashieridparam = new RdbParameter("@pCashierId", System.Data.DbType.Int64);
                    cashieridparam.Value = searchParameters.Cashier;
                    // Transaction and work-order numbers go as strings while their Ids go as
                    // Int64, so both forms of each reference are sent.
                    RdbParameter transnumparam = new RdbParameter("@pTransactionNum", System.Data.DbType.String);
                    transnumparam.Value = searchParameters.TransactionNumber;
                    RdbParameter transidparam = new RdbParameter("@pTransactionId", System.Data.DbType.Int64);
                    transidparam.Value = searchParameters.TransactionId;
                    RdbParameter transdetidparam = new RdbParameter("@pTransactionDetailId", System.Data.DbType.Int64);
                    transdetidparam.Value = searchParameters.TransactionDetailId;
                    RdbParameter workordernumparam = new RdbParameter("@pWorkOrderNumber", System.Data.DbType.String);
                    workordernumparam.Value = searchParameters.WorkOrderNumber;
                    RdbParameter workorderidparam = new RdbParameter("@pWorkOrderId", System.Data.DbType.Int64);
                    workorderidparam.Value = searchParameters.WorkOrderId;
                    RdbParameter workordeidparam = new RdbParameter("@pWorkOrderDetailId", System.Data.DbType.Int64);
                    workordeidparam.Value = searchParameters.WorkOrderDetailId;
                    // Sent as DateTime with no conversion here; the value goes exactly as the DTO
                    // holds it.
                    RdbParameter timestampparam = new RdbParameter("@pAuditTimestampUTC", System.Data.DbType.DateTime);
                    timestampparam.Value = searchParameters.AuditTimestampUTC;
                    RdbParameter logparam = new RdbParameter("@pAuditLog", System.Data.DbType.String);
                    logparam.Value = searchParameters.AuditLog;
                    RdbParameter manageroverrideidparam = new RdbParameter("@pManagerOverrideId", System.Data.DbType.Int64);
                    manageroverrideidparam.Value = searchParameters.ManagerOverrideId;
                    // The DTO's OverrideRequired maps to @pManagerOverrideRequired as a Boolean.
                    RdbParameter manageroverriderequiredparam = new RdbParameter("@pManagerOverrideRequired", System.Data.DbType.Boolean);
                    manageroverriderequiredparam.Value = searchParameters.OverrideRequired;
                    // RecoveryJSON is sent as a plain string and is neither parsed nor checked in
                    // this method.
                    RdbParameter recoveryjsonparam = new RdbParameter("@pRecoveryJSON", System.Data.DbType.String);
                    recoveryjsonparam.Value = searchParameters.RecoveryJSON;
                    // A parameter built above takes effect only once it is added here, so a new
                    // parameter needs both its construction and an Add line.
                    query.Parameters.Add(companycodeparam);
                    query.Parameters.Add(invgroupidparam);
                    query.Parameters.Add(workstationidparam);
                    query.Parameters.Add(userparam);
                    query.Parameters.Add(cashieridparam);
                    query.Parameters.Add(transnumparam);
                    query.Parameters.Add(transidparam);
                    query.Parameters.Add(transdetidparam);
                    query.Parameters.Add(workordernumparam);
                    query.Parameters.Add(workorderidparam);
                    query.Parameters.Add(workordeidparam);
                    query.Parameters.Add(timestampparam);
                    query.Parameters.Add(logparam);
                    query.Parameters.Add(manageroverrideidparam);
                    query.Parameters.Add(manageroverriderequiredparam);
                    query.Parameters.Add(recoveryjsonparam);

                    // Runs the procedure once, and any rows it returns become the result.
                    entities = manager.GetEntities<procCreateTransactionAudit>(query);
                    
                    
                }

                
            }
            catch (Exception ex)
            {
                // Logs through the ExCoreInfo overload and swallows the exception, so a failed
                // call reaches the caller only as an empty list.
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }
    }
}
