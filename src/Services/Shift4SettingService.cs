/*
 * Reads Shift4Setting entities through an IdeaBlade PersistenceManager, by id, by a search DTO or
 * by a prepared plain or paged query. Each method guards with PmUtilities.IsConnected and returns
 * null or an empty list, after an info log, when that check fails. Query exceptions are logged
 * through the supplied ILoggingService and swallowed, so callers receive the same null or empty
 * result as for a miss. The search DTO offers a single filter, CompanyCode.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class Shift4SettingService : IPersistenceService<Shift4Setting>, IDisposable
    {
        /// <summary>
        /// The class lists IDisposable directly, but Dispose is empty because no fields or
        /// resources are held.
        /// </summary>
        public void Dispose() { }

        public Shift4Setting GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // An exception thrown inside IsConnected is outside the try and propagates to the
            // caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(Shift4Setting));
                // Matches exactly one column, Id, with EQ; the result comes back typed as
                // Shift4Setting.
                query.AddClause(Shift4SettingDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<Shift4Setting>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<Shift4Setting> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Returned as-is when disconnected, when the DTO type does not match, or after a
            // logged exception.
            EntityList<Shift4Setting> entities = new EntityList<Shift4Setting>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null or differently typed searchParams skips the query silently and yields the
                // empty list.
                if (searchParams is Shift4SettingSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(Shift4Setting));
                        Shift4SettingSearchDTO searchFields = searchParams as Shift4SettingSearchDTO;

                        // CompanyCode filters only when it is above zero; with 0 or a negative
                        // value, no clause is added and the query carries no filter.
                        if (searchFields.CompanyCode > 0)
                        {
                            query.AddClause(Shift4SettingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchFields.CompanyCode);
                        }

                        // Runs the query through the same helper call that ToEntityList uses.
                        return PmUtilities.GetEntities<Shift4Setting>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Logs the error and falls through to the final return of the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// Executes a query the caller built; the method contributes only the connection guard and
        /// the logging of failures.
        /// </summary>
        public EntityList<Shift4Setting> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<Shift4Setting> entities = new EntityList<Shift4Setting>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                return PmUtilities.GetEntities<Shift4Setting>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }

        public EntityList<Shift4Setting> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<Shift4Setting> entities = new EntityList<Shift4Setting>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Pages are fetched by PmUtilities.GetPages with int.MaxValue as its last
                // argument, and an exception becomes an empty list.
                return PmUtilities.GetPages<Shift4Setting>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }
    }
}
