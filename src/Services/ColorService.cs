/*
 * Retrieves Color records through an IdeaBlade PersistenceManager by name or Id. None of the
 * queries built here carry a company clause, so GetByCompanyCode and GetByColorName return the
 * same colors whatever company is passed. Each retrieval method checks the connection through
 * PmUtilities.IsConnected before querying. Query exceptions are logged and turned into an empty
 * list or null. SearchBy adds clauses only for the DTO fields that are set. The class holds no
 * state, so Dispose is empty.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class ColorService : IPersistenceService<Color>, IDisposable
    {

        #region Retrieval Methods


        public EntityList<Color> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    // Loads Color entities with the strategy alone and no query, so companyCode
                    // does not change the result.
                    return manager.GetEntities<Color>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached when the manager is disconnected or the load threw.
            return new EntityList<Color>();
        }

        /// <summary>
        /// Accepts only a ColorSearchDTO; any other type, or null, returns the empty list. The DTO
        /// has no company filter. When no name, Id or ExcludeId is supplied, the query runs with no
        /// clauses at all.
        /// </summary>
        public EntityList<Color> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Color> results = new EntityList<Color>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                if (searchParams is ColorSearchDTO)
                {
                    try
                    {
                        int parametersPassed = 0;
                        ColorSearchDTO colorSearchParams = (searchParams as ColorSearchDTO);
                        var query = new RdbQuery(typeof(Color));

                        // An exact match on the name column; blank or whitespace names add no
                        // clause.
                        if (!string.IsNullOrWhiteSpace(colorSearchParams.Color))
                        {
                            query.AddClause(ColorDataRow.NameEntityColumn, EntityQueryOp.EQ, colorSearchParams.Color);
                            parametersPassed++;
                        }

                        // An Id of zero or less adds no clause, and the same rule applies to
                        // ExcludeId.
                        if (colorSearchParams.Id > 0)
                        {
                            query.AddClause(ColorDataRow.IdEntityColumn, EntityQueryOp.EQ, colorSearchParams.Id);
                            parametersPassed++;
                        }

                        // For example, Color "Red" with ExcludeId 4 returns the colors named Red
                        // other than Id 4.
                        if (colorSearchParams.ExcludeId > 0)
                        {
                            query.AddClause(ColorDataRow.IdEntityColumn, EntityQueryOp.NE, colorSearchParams.ExcludeId);
                        }

                        results = PmUtilities.GetEntities<Color>(manager, query, strategy);
                        return results;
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
        public EntityList<Color> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Color> results = new EntityList<Color>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                results = PmUtilities.GetEntities<Color>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }


        #endregion
        #region Specialty Methods

        /// <summary>
        /// Matches on the name column only. companyCode and invGroupId play no part in the query.
        /// </summary>
        public Color GetByColorName(PersistenceManager manager, long companyCode, long invGroupId, string color, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(Color));
                query.AddClause(ColorDataRow.NameEntityColumn, EntityQueryOp.EQ, color);
                // Returns a single Color through GetEntity. A disconnected manager or a thrown
                // exception gives null instead.
                return manager.GetEntity<Color>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Do not rename this method, it is expected to be named this way per the PersistenceService Interface
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public Color GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection check sits outside the try blocks, so an exception from IsConnected
            // reaches the caller instead of being logged here.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                try
                {
                    var query = new RdbQuery(typeof(Color));
                    query.AddClause(ColorDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Any exception from building or running this query is caught by the inner
                    // handler just below.
                    return manager.GetEntity<Color>(query, strategy);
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

        #region IDisposable Implementation
        // IDisposable Implementation
        public void Dispose()
        {

        }
        #endregion


        /// <summary>
        /// Calls the GetPages overload without the int.MaxValue argument that CategoryService and
        /// CompanyInfoService pass.
        /// </summary>
        public EntityList<Color> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Color>();
            }
            try
            {
                return PmUtilities.GetPages<Color>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a logged exception.
            return new EntityList<Color>();
        }
    }
}
