/*
 * Reads CompanyLabel entities through a PersistenceManager the caller provides. It offers lookup
 * by id, a search filtered only by company code, and execution of a query the caller built, plain
 * or paged. Each method checks the connection with PmUtilities.IsConnected first and returns null
 * or an empty list, after an info log line, if the manager is not connected. Exceptions from
 * building or running a query are logged under the method's name instead of being rethrown, and
 * the method then returns that same null or empty value.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using MailKit.Search;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.ComponentModel.Design;
using System.Data.SqlTypes;
using System.Diagnostics.Eventing;


namespace EntityServices.Services
{
    public class CompanyLabelService : IPersistenceService<CompanyLabel>, IDisposable
    {
        /// <summary>
        /// Empty because there are no fields or resources to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Looks up one label with a single equality clause on the Id column through
        /// manager.GetEntity. It returns null if the manager is disconnected or the query throws.
        /// </summary>
        public CompanyLabel GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(CompanyLabel));
                query.AddClause(CompanyLabelDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<CompanyLabel>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(GetById));
            }
            return null;
        }

        /// <summary>
        /// Uses a CompanyLabelSearchDTO to build the query; input of any other type, or null,
        /// returns the empty list with no query and no log entry.
        /// </summary>
        public EntityList<CompanyLabel> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Allocated before the connection check so every non-success path returns a non-null
            // empty list.
            var emptyList = new EntityList<CompanyLabel>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                if (searchParams is CompanyLabelSearchDTO Params)
                {

                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(CompanyLabel));

                        // CompanyCode is the only filter. A value of zero or below adds no clause,
                        // so the query goes out with no condition at all. For example, CompanyCode
                        // 3 restricts results to company 3, while CompanyCode 0 does not restrict
                        // them.
                        if (Params.CompanyCode > 0)
                        {
                            query.AddClause(CompanyLabelDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, Params.CompanyCode);
                        }
                        return PmUtilities.GetEntities<CompanyLabel>(manager, query, strategy, 1);

                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(SearchBy));
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(SearchBy));
            }

            return emptyList;
        }

        /// <summary>
        /// Executes the caller's prebuilt query as is through PmUtilities.GetEntities and returns
        /// an empty list when disconnected or when the call throws.
        /// </summary>
        public EntityList<CompanyLabel> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var emptyList = new EntityList<CompanyLabel>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                return PmUtilities.GetEntities<CompanyLabel>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(ToEntityList));
            }
            return emptyList;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, which delegates to PmUtilities.GetPages with
        /// int.MaxValue as its last argument.
        /// </summary>
        public EntityList<CompanyLabel> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var emptyList = new EntityList<CompanyLabel>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                return PmUtilities.GetPages<CompanyLabel>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(ToEntityListPaged));
            }
            return emptyList;
        }


    }
}
