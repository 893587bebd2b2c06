/*
 * Wraps the dbo.procGetShift4InvoiceNumAndIncrement stored procedure behind IPersistenceService.
 * SearchBy takes a procGetShift4InvoiceNumSearchDTO, the same DTO type
 * procGetShift4InvoiceNumService takes, and sends its CompanyCode as the only parameter.
 * ToEntityList and ToEntityListPaged run caller-built queries through PmUtilities. Each list
 * method returns an empty list, not null, when disconnected or after a logged exception. No state
 * is kept between calls.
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
    /// Runs dbo.procGetShift4InvoiceNumAndIncrement. SearchBy runs it; the procedure result has
    /// no key, so GetById gives null.
    /// </summary>
    public class procGetShift4InvoiceNumAndIncrementService : IPersistenceService<procGetShift4InvoiceNumAndIncrement>
    {
        /// <summary>
        /// Nothing to release; the class has no fields.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null for every Id without touching the manager, even when it is disconnected.
        /// </summary>
        public procGetShift4InvoiceNumAndIncrement GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<procGetShift4InvoiceNumAndIncrement> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Stays empty unless the procedure call returns.
            var entities = new EntityList<procGetShift4InvoiceNumAndIncrement>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // This DTO type is shared with procGetShift4InvoiceNumService, so the same DTO
                // instance can drive either procedure, and which one runs depends only on the
                // service called. Null or any other type returns the empty list with no log entry.
                if (searchParams is procGetShift4InvoiceNumSearchDTO)
                {
                    var dto = searchParams as procGetShift4InvoiceNumSearchDTO;

                    var query = new StoredProcRdbQuery(
                        "dbo",
                        "procGetShift4InvoiceNumAndIncrement",
                        typeof(procGetShift4InvoiceNumAndIncrement));

                    // CompanyCode is the only DTO value read, and it is sent as Int64.
                    var companyCodeParam = new RdbParameter("@companyCode", System.Data.DbType.Int64);
                    companyCodeParam.Value = dto.CompanyCode;
                    query.Parameters.Add(companyCodeParam);

                    // strategy is not passed; the manager gets only the query and its single
                    // parameter.
                    entities = manager.GetEntities<procGetShift4InvoiceNumAndIncrement>(query);
                }
            }
            catch (Exception ex)
            {
                // Logged through the overload carrying the literal "SearchBy" and swallowed, so
                // the caller sees an empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                    false, "", "", "", "", "SearchBy");
            }

            return entities;
        }

        public EntityList<procGetShift4InvoiceNumAndIncrement> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetShift4InvoiceNumAndIncrement>();
            }
            try
            {
                // Runs a query the caller built, passing strategy on through PmUtilities; errors
                // end in the empty list below.
                return PmUtilities.GetEntities<procGetShift4InvoiceNumAndIncrement>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetShift4InvoiceNumAndIncrement>();
        }

        public EntityList<procGetShift4InvoiceNumAndIncrement> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetShift4InvoiceNumAndIncrement>();
            }
            try
            {
                // Paged variant of ToEntityList, using PmUtilities.GetPages with the same
                // connection check and empty-list fallback.
                return PmUtilities.GetPages<procGetShift4InvoiceNumAndIncrement>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetShift4InvoiceNumAndIncrement>();
        }
    }
}
