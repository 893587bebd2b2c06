/*
 * Loads EmailTemplateImage entities through an IdeaBlade PersistenceManager in three ways: by id,
 * by the filters in a search DTO, or from a query the caller builds, either plain or paged. Each
 * query method first checks the connection with PmUtilities.IsConnected. If that fails, or the
 * query throws, the method logs through the supplied logger and returns null or an empty list
 * instead of raising. The class keeps no state, so its methods can be called in any order. The
 * manager, logger, query strategy and logging level are passed in on every call.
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
    public class EmailTemplateImageService : IPersistenceService<EmailTemplateImage>, IDisposable
    {
        #region Dispose
        /// <summary>
        /// The class has no fields to release, so this is empty; it exists so instances satisfy
        /// IDisposable and can sit in using blocks.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region GetByID
        /// <summary>
        /// Returns the single entity whose Id column equals Id. It returns null when the manager is
        /// disconnected or when building or running the query throws.
        /// </summary>
        public EmailTemplateImage GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(EmailTemplateImage));
                    query.AddClause(EmailTemplateImageDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<EmailTemplateImage>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        #endregion

        #region SearchBy
        public EntityList<EmailTemplateImage> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This list is the fallback result on every non-success path: disconnected, a DTO of
            // the wrong type, or an exception. Callers therefore get a non-null list on those
            // paths.
            EntityList<EmailTemplateImage> entityList = new EntityList<EmailTemplateImage>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Any other IDataTransmissionObject type skips the query entirely and returns the
                // empty list without logging anything.
                if (searchParams is EmailTemplateImageSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(EmailTemplateImage));

                        EmailTemplateImageSearchDTO filters = searchParams as EmailTemplateImageSearchDTO;
                        // A zero or negative CompanyCode or EmailTemplateId adds no clause, so
                        // that field goes unfiltered. For example, CompanyCode 0 with
                        // EmailTemplateId 5 constrains only the template id.
                        if (filters.CompanyCode > 0) { query.AddClause(EmailTemplateImageDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, filters.CompanyCode); }
                        if (filters.EmailTemplateId > 0) { query.AddClause(EmailTemplateImageDataRow.EmailTemplateIdEntityColumn, EntityQueryOp.EQ, filters.EmailTemplateId); }
                        // With ExcludeInactive false no clause is added, so both active and
                        // inactive rows come back.
                        if (filters.ExcludeInactive) { query.AddClause(EmailTemplateImageDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false); }

                        return PmUtilities.GetEntities<EmailTemplateImage>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
        #endregion

        #region ToEntityList
        /// <summary>
        /// Runs the caller-built query unchanged; it should target EmailTemplateImage for the typed
        /// result to make sense.
        /// </summary>
        public EntityList<EmailTemplateImage> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<EmailTemplateImage> entityList = new EntityList<EmailTemplateImage>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<EmailTemplateImage>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
        #endregion

        #region ToEntityListPaged
        /// <summary>
        /// Paged counterpart of ToEntityList. It passes int.MaxValue where ToEntityList passes 1 to
        /// PmUtilities.
        /// </summary>
        public EntityList<EmailTemplateImage> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<EmailTemplateImage> entityList = new EntityList<EmailTemplateImage>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetPages<EmailTemplateImage>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
        #endregion
    }
}
