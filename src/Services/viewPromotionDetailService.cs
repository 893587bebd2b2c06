/*
 * Reads viewPromotionDetail rows for a PersistenceManager that the caller passes in, working
 * through PmUtilities. It looks up rows by company code, by a PromotionSearchDTO, or by a plain or
 * paged query the caller has built. Each method logs exceptions through the passed ILoggingService
 * and returns an empty list instead of throwing. GetById runs no query and returns null for any
 * Id.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public partial class viewPromotionDetailService : IPersistenceService<viewPromotionDetail>
    {
        #region IDisposable Implimentation

        /// <summary>
        /// Empty: the manager and logger come with each call, so nothing is held here to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IPersistenceService<viewPromotionDetail> Implimentation

        /// <summary>
        /// Filters on company code alone. A disconnected manager and a thrown exception both end in
        /// an empty list, but only the exception is logged.
        /// </summary>
        public EntityList<viewPromotionDetail> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var qry = new RdbQuery(typeof(viewPromotionDetail));
                    qry.AddClause(viewPromotionDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewPromotionDetail>(manager, qry, strategy);
                }

                return new EntityList<viewPromotionDetail>();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewPromotionDetail>();
            }
        }

        /// <summary>
        /// Only a PromotionSearchDTO builds a query; any other type, or null, returns the empty
        /// list without logging.
        /// </summary>
        public EntityList<viewPromotionDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewPromotionDetail>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                if (searchParams is PromotionSearchDTO)
                    try
                    {
                        var numOrOps = 0;
                        var search = searchParams as PromotionSearchDTO;
                        var qry = new RdbQuery(typeof(viewPromotionDetail));
                        // The company code clause is added whatever its value, unlike the optional
                        // Name filter, so a DTO with company code zero searches for rows with
                        // company code zero rather than all companies.
                        qry.AddClause(viewPromotionDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ,
                            search.CompanyCode);

                        if (!string.IsNullOrWhiteSpace(search.Name))
                        {
                            // Name must match exactly, and a blank or whitespace-only name adds no
                            // clause.
                            qry.AddClause(viewPromotionDetailDataRow.NameEntityColumn, EntityQueryOp.EQ, search.Name);
                            numOrOps++;
                        }

                        if (numOrOps > 2)
                            qry.AddOperator(EntityBooleanOp.And);

                        return PmUtilities.GetEntities<viewPromotionDetail>(manager, qry, strategy);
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

            return retVal;
        }

        /// <summary>
        /// Runs a query the caller has built, with no connection check. Errors are logged and give
        /// an empty list.
        /// </summary>
        public EntityList<viewPromotionDetail> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewPromotionDetail>();
            try
            {
                return PmUtilities.GetEntities<viewPromotionDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        #endregion

        public viewPromotionDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Checks the connection through PmUtilities.IsConnected, and if that fails it also logs
        /// its own info message and returns an empty list. With a connection it pages the query
        /// through PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewPromotionDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewPromotionDetail>();
            }
            try
            {
                return PmUtilities.GetPages<viewPromotionDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewPromotionDetail>();
        }
    }
}
