/*
 * Retrieves CompanyInfo records keyed by company code through an IdeaBlade PersistenceManager.
 * GetByCompanyCode also brings in each company's label and settings relations. GetById treats its
 * id as a company code and, unlike the other methods, has no connection check or exception
 * handling, so its failures reach the caller. SearchBy accepts only a CompanySearchDTO and filters
 * on its company code alone. The class keeps no state, so Dispose is empty.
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
    public class CompanyInfoService : IPersistenceService<CompanyInfo>, System.IDisposable
    {
        #region Retrieval Methods

        /// <summary>
        /// Returns the rows for one company code. A disconnected manager or a thrown exception ends
        /// at the empty list below.
        /// </summary>
        public EntityList<CompanyInfo> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(CompanyInfo));
                    query.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // The spans load the related CompanyLabel and CompanySettings entities
                    // together with the company rows, so reading them afterwards does not need
                    // separate queries here.
                    query.AddSpan(EntityRelations.CompanyInfo_CompanyLabel);
                    query.AddSpan(EntityRelations.CompanyInfo_CompanySettings);
                    return PmUtilities.GetEntities<CompanyInfo>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<CompanyInfo>();
        }

        /// <summary>
        /// Do not rename this method, it is expected to be named this way per the PersistenceService Interface
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="companyCode"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public CompanyInfo GetById(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // There is no IsConnected check or try/catch here. A disconnected manager or a failing
            // query surfaces to the caller as an exception rather than as null.
            var query = new RdbQuery(typeof(CompanyInfo));
            query.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
            // Unlike GetByCompanyCode, this query adds no spans, so the label and settings
            // relations are not fetched with it.
            return manager.GetEntity<CompanyInfo>(query, strategy);
        }

        /// <summary>
        /// Any type other than CompanySearchDTO, or null, returns the empty list. Only CompanyCode
        /// from the DTO is used.
        /// </summary>
        public EntityList<CompanyInfo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CompanyInfo> results = new EntityList<CompanyInfo>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                if (searchParams is CompanySearchDTO)
                {
                    try
                    {
                        CompanySearchDTO companySearchParams = (searchParams as CompanySearchDTO);
                        var query = new RdbQuery(typeof(CompanyInfo));
                        query.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companySearchParams.CompanyCode);

                        return PmUtilities.GetEntities<CompanyInfo>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Only a failed query reaches here, so results is still the empty list
                        // created above.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        /// <summary>
        /// Runs a query the caller has already built, adding only the connection check and
        /// exception logging.
        /// </summary>
        public EntityList<CompanyInfo> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CompanyInfo> results = new EntityList<CompanyInfo>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                results = PmUtilities.GetEntities<CompanyInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        /// <summary>
        /// Pages through a caller-built PagedRdbQuery, passing int.MaxValue as the last argument to
        /// GetPages.
        /// </summary>
        public EntityList<CompanyInfo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CompanyInfo> results = new EntityList<CompanyInfo>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                results = PmUtilities.GetPages<CompanyInfo>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                // On an error the empty list created above is returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        #endregion

        #region IDisposable Implementation
        // IDisposable Implementation
        public void Dispose()
        {
            // nothing to dispose  :)
        }
        #endregion
    }
}
