/*
 * Reads dashboard sales rows by running dbo stored procedures through an IdeaBlade
 * PersistenceManager, one public method per procedure, each mapping the result rows onto the
 * entity type of the same name. Every method takes the same path: it checks the manager's
 * connection, requires a procDashboardSalesCompSearchDTO, binds that DTO's InvGroupId as the
 * single Int64 parameter @invGroupId, and passes the query and the caller's QueryStrategy to
 * PmUtilities.GetEntities. All eight methods accept that one DTO type, so a caller can build one
 * search object and pass it to each of them. The class keeps no state between calls, so the
 * methods can be called in any order.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    /// <summary>
    /// Carries no fields, so one instance can serve any number of calls, and IDisposable lets
    /// callers wrap it in a using block.
    /// </summary>
    public class procDashboardSalesCompService : IDisposable
    {
        /// <summary>
        /// Empty because the class owns nothing; disposing it does not touch the PersistenceManager
        /// passed into each method.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Returns the rows of dbo.procDashboardSalesComp for the DTO's InvGroupId. Query failures
        /// are not thrown to the caller: a disconnected manager, a null or differently typed
        /// searchParams, and an exception while building or running the query all yield an empty
        /// list. An empty result therefore cannot by itself tell a failure from a group with no
        /// rows.
        /// </summary>
        public EntityList<procDashboardSalesComp> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before any check so that every exit, including the early return, hands back
            // a non-null list.
            var entities = new EntityList<procDashboardSalesComp>();

            // Runs before the try block, so an exception raised by the connection check itself is
            // not caught here and reaches the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null searchParams or any other DTO type fails this test and falls straight
                // through to the return, with no log entry, leaving the list empty.
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    // The typeof argument names procDashboardSalesComp as the entity type to build
                    // from the returned rows.
                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesComp", typeof(procDashboardSalesComp));
                    // The name has to match the procedure's own parameter; the value is declared
                    // as DbType.Int64 whatever the C# type of InvGroupId.
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    // Replaces the empty list only when the call returns normally; if it throws,
                    // the assignment never happens and entities keeps the empty list from the
                    // start.
                    entities = PmUtilities.GetEntities<procDashboardSalesComp>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at the caller's level and not rethrown. If logger is
                // null, this call itself throws and that exception escapes the method.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            // Either the procedure's rows or the empty list; beyond the log, the caller gets no
            // other signal that something failed.
            return entities;
        }

        /// <summary>
        /// Same steps as SearchBy, but runs dbo.procDashboardSalesTodayYest and maps rows onto
        /// procDashboardSalesTodayYest. It still requires procDashboardSalesCompSearchDTO, so the
        /// same search object works here.
        /// </summary>
        public EntityList<procDashboardSalesTodayYest> SearchBy_Today(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesTodayYest>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesTodayYest", typeof(procDashboardSalesTodayYest));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesTodayYest>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }

        /// <summary>
        /// Same steps as SearchBy against dbo.procDashboardSalesMtd, returning
        /// procDashboardSalesMtd rows for the same InvGroupId.
        /// </summary>
        public EntityList<procDashboardSalesMtd> SearchBy_Mtd(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesMtd>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesMtd", typeof(procDashboardSalesMtd));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesMtd>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }

        /// <summary>
        /// Same steps as SearchBy against dbo.procDashboardSalesMtdLY; only the procedure name and
        /// entity type differ from SearchBy_Mtd.
        /// </summary>
        public EntityList<procDashboardSalesMtdLY> SearchBy_MtdLY(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesMtdLY>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesMtdLY", typeof(procDashboardSalesMtdLY));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesMtdLY>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }

        public EntityList<procDashboardSalesQtd> SearchBy_Qtd(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesQtd>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesQtd", typeof(procDashboardSalesQtd));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesQtd>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }

        /// <summary>
        /// Same steps as SearchBy against dbo.procDashboardSalesQtdLY; only the procedure name and
        /// entity type differ from SearchBy_Qtd.
        /// </summary>
        public EntityList<procDashboardSalesQtdLY> SearchBy_QtdLY(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesQtdLY>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesQtdLY", typeof(procDashboardSalesQtdLY));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesQtdLY>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }

        /// <summary>
        /// Same steps as SearchBy against dbo.procDashboardSalesYtd, returning
        /// procDashboardSalesYtd rows.
        /// </summary>
        public EntityList<procDashboardSalesYtd> SearchBy_Ytd(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesYtd>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesYtd", typeof(procDashboardSalesYtd));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesYtd>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }

        /// <summary>
        /// Same steps as SearchBy against dbo.procDashboardSalesYtdLY; only the procedure name and
        /// entity type differ from SearchBy_Ytd.
        /// </summary>
        public EntityList<procDashboardSalesYtdLY> SearchBy_YtdLY(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDashboardSalesYtdLY>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDashboardSalesCompSearchDTO)
                {
                    var castedSearchParams = searchParams as procDashboardSalesCompSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDashboardSalesYtdLY", typeof(procDashboardSalesYtdLY));
                    sQ.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = castedSearchParams.InvGroupId });

                    entities = PmUtilities.GetEntities<procDashboardSalesYtdLY>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            // As in the other methods, an empty list here may mean no rows, a disconnected
            // manager, a wrong DTO type or a logged exception.
            return entities;
        }
    }
}
