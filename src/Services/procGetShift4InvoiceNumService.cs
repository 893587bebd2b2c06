/*
 * Wraps the dbo.procGetShift4InvoiceNum stored procedure behind IPersistenceService. SearchBy
 * sends the CompanyCode of a procGetShift4InvoiceNumSearchDTO as its one parameter and returns the
 * rows as procGetShift4InvoiceNum entities. ToEntityList and ToEntityListPaged run queries the
 * caller builds. Every list method checks the connection first and returns an empty list, never
 * null, on a failed check or a logged exception.
 */
using System;
using System.Web;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Models;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Runs dbo.procGetShift4InvoiceNum for one company code through SearchBy; the procedure
    /// result has no key, so GetById gives null.
    /// </summary>
    public class procGetShift4InvoiceNumService : IPersistenceService<procGetShift4InvoiceNum>
    {
        /// <summary>
        /// The class keeps no fields, so disposal has nothing to do.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Gives null for any Id with no connection check or query, so callers must handle null.
        /// </summary>
        public procGetShift4InvoiceNum GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<procGetShift4InvoiceNum> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Only a returned procedure result replaces this empty list.
            var entities = new EntityList<procGetShift4InvoiceNum>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // The same DTO type also drives procGetShift4InvoiceNumAndIncrementService. A null
                // or different type runs nothing and logs nothing.
                if (searchParams is procGetShift4InvoiceNumSearchDTO)
                {
                    var dto = searchParams as procGetShift4InvoiceNumSearchDTO;

                    var query = new StoredProcRdbQuery(
                        "dbo",
                        "procGetShift4InvoiceNum",
                        typeof(procGetShift4InvoiceNum));

                    // Sent as Int64; no other DTO member is read.
                    var companyCodeParam = new RdbParameter("@companyCode", System.Data.DbType.Int64);
                    companyCodeParam.Value = dto.CompanyCode;
                    query.Parameters.Add(companyCodeParam);

                    // strategy is ignored here; the procedure runs with its one parameter.
                    entities = manager.GetEntities<procGetShift4InvoiceNum>(query);
                }
            }
            catch (Exception ex)
            {
                // Logged with the "SearchBy" overload and not rethrown.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                    false, "", "", "", "", "SearchBy");
            }

            return entities;
        }

        public EntityList<procGetShift4InvoiceNum> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetShift4InvoiceNum>();
            }
            try
            {
                // Executes a caller-supplied query with the given strategy via PmUtilities,
                // falling back to an empty list on error.
                return PmUtilities.GetEntities<procGetShift4InvoiceNum>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetShift4InvoiceNum>();
        }

        public EntityList<procGetShift4InvoiceNum> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetShift4InvoiceNum>();
            }
            try
            {
                // Same as ToEntityList but paged, through PmUtilities.GetPages.
                return PmUtilities.GetPages<procGetShift4InvoiceNum>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetShift4InvoiceNum>();
        }
    }
}
