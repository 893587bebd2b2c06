/*
 * Reads TextMagicConfig entities through an IdeaBlade PersistenceManager in three ways: by id, by
 * a TextMagicConfigSearchDTO, or by a plain or paged query the caller builds. Each query method
 * first checks the manager with PmUtilities.IsConnected. If that check fails, it logs an info
 * message and returns null or an empty list. Filters become EQ clauses on TextMagicConfigDataRow
 * columns and run through manager.GetEntity or PmUtilities. Caught exceptions are logged and
 * turned into null or an empty list. Nullable annotations are not enabled in this file, so the
 * null results of GetById are not marked in its signature.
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
    public class TextMagicConfigService : IPersistenceService<TextMagicConfig>, IDisposable
    {
        public void Dispose()
        {

        }
        /// <summary>
        /// Returns null both when the manager is not connected and when building or running the id
        /// query throws. Otherwise it returns manager.GetEntity's result.
        /// </summary>
        public TextMagicConfig GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(TextMagicConfig));
                query.AddClause(TextMagicConfigDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<TextMagicConfig>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }

        /// <summary>
        /// A null or non-DTO searchParams fails the type test and returns the empty list with no
        /// log entry.
        /// </summary>
        public EntityList<TextMagicConfig> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TextMagicConfig> retVal = new EntityList<TextMagicConfig>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                if (searchParams is TextMagicConfigSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(TextMagicConfig));
                        TextMagicConfigSearchDTO _search = searchParams as TextMagicConfigSearchDTO;
                        // Both filters apply only when positive, so zero means "any". Example:
                        // CompanyCode 3 with InvGroupId 0 filters by company 3 only, and both zero
                        // give a query with no clauses.
                        if (_search.CompanyCode > 0)
                        {
                            query.AddClause(TextMagicConfigDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, _search.CompanyCode);
                        }

                        if (_search.InvGroupId > 0)
                            query.AddClause(TextMagicConfigDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _search.InvGroupId);

                        // The result is assigned rather than returned, so an exception in this
                        // block leaves retVal as the empty list.
                        retVal = PmUtilities.GetEntities<TextMagicConfig>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Query failures are already caught by the inner catch. This outer one covers the
                // type test and cast around it.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return retVal;
        }

        /// <summary>
        /// Executes the caller's query without adding filters. A failure leaves the initial empty
        /// list as the result.
        /// </summary>
        public EntityList<TextMagicConfig> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TextMagicConfig> retVal = new EntityList<TextMagicConfig>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetEntities<TextMagicConfig>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }

        /// <summary>
        /// Same pattern as ToEntityList, using PmUtilities.GetPages for a PagedRdbQuery.
        /// </summary>
        public EntityList<TextMagicConfig> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TextMagicConfig> retVal = new EntityList<TextMagicConfig>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetPages<TextMagicConfig>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }
    }
}
