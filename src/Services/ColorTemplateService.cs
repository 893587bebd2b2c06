/*
 * Reads ColorTemplate entities through a PersistenceManager for callers of the IPersistenceService
 * contract. Every query method checks the connection with PmUtilities.IsConnected, then builds or
 * accepts an RdbQuery and runs it through the manager or PmUtilities, passing the caller's
 * QueryStrategy through unchanged. The class has no fields, so the manager, logger and logging
 * level arrive with each call and nothing carries over between calls. Exceptions are logged at the
 * given level and turned into an empty list or null, so callers of the list methods cannot tell a
 * failure from an empty result except through the log.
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
    public class ColorTemplateService : IPersistenceService<ColorTemplate>
    {
        #region Constructor
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Retrieves all ColorTemplates
        /// </summary>
        /// <param name="manager">PersistenceManager Object</param>
        /// <param name="companyCode">long Object</param>
        /// <returns>EntityList Object</returns>
        public EntityList<ColorTemplate> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection check sits inside the try, so an exception thrown by IsConnected
            // itself is logged here instead of reaching the caller.
            try
            {
                // No LogInfo call is made here when the check fails, unlike the other methods in
                // this class.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) return new EntityList<ColorTemplate>();

                // The fetch carries only the strategy and no query clause, so the result is not
                // narrowed by companyCode.
                return manager.GetEntities<ColorTemplate>(strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return new EntityList<ColorTemplate>();
        }

        public EntityList<ColorTemplate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The same empty list is returned for a lost connection, a DTO of another type, or a
            // caught exception, so all three look like a search with no hits.
            var entityList = new EntityList<ColorTemplate>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Any other IDataTransmissionObject, and null, skips the query and falls through
                // to the empty list.
                if (searchParams is ColorTemplateSearchDTO)
                {
                    try
                    {
                        int searchCount = 0;
                        var search = searchParams as ColorTemplateSearchDTO;

                        // A clause is added only for each filled criterion; with DisplayName "Red"
                        // and Id 0, only the name clause is added, and with both blank and Id at
                        // zero or below the query has no clause at all.
                        var query = new RdbQuery(typeof(ColorTemplate));
                        if (!string.IsNullOrWhiteSpace(search.DisplayName))
                        {
                            query.AddClause(ColorTemplateDataRow.NameEntityColumn, EntityQueryOp.EQ, search.DisplayName);
                            searchCount++;
                        }
                        // Ids of zero or less are treated as unset and add no clause.
                        if (search.Id > 0)
                        {
                            query.AddClause(ColorTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, search.Id);
                            searchCount++;
                        }

                        return PmUtilities.GetEntities<ColorTemplate>(manager, query, strategy);
                    }
                    catch (System.Exception e)
                    {
                        logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
                    }
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Runs a query built by the caller, with the same connection check and empty-list fallback
        /// as SearchBy.
        /// </summary>
        public EntityList<ColorTemplate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ColorTemplate>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<ColorTemplate>(manager, query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Only templateName becomes a clause; companyCode and invGroupId do not reach the query.
        /// </summary>
        public ColorTemplate GetByColorTemplateName(PersistenceManager manager, long companyCode, long invGroupId, string templateName, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(ColorTemplate));

                query.AddClause(ColorTemplateDataRow.NameEntityColumn, EntityQueryOp.EQ, templateName);

                // Reads through manager.GetEntity directly, while GetById goes through
                // PmUtilities.
                return manager.GetEntity<ColorTemplate>(query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return null;
        }
        #endregion Methods

        /// <summary>
        /// The class holds no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        { }

        public ColorTemplate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When not connected the block is skipped and control reaches the final null
                // without an info message.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ColorTemplate));
                    query.AddClause(ColorTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // The trailing 1 is passed to PmUtilities.GetEntity as given.
                    return PmUtilities.GetEntity<ColorTemplate>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paging is left to the PagedRdbQuery and PmUtilities.GetPages; this method only adds the
        /// connection check and the logged empty-list fallback.
        /// </summary>
        public EntityList<ColorTemplate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ColorTemplate>();
            }
            try
            {
                return PmUtilities.GetPages<ColorTemplate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ColorTemplate>();
        }
    }
}
