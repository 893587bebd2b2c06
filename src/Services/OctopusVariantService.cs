/*
 * Reads OctopusVariant entities through an IdeaBlade PersistenceManager. Each query method builds
 * an RdbQuery, or takes one from the caller, and runs it through PmUtilities or manager.GetEntity
 * with the caller's QueryStrategy. Most methods check the connection first. The methods that take
 * a logger return an empty EntityList, or null, when the manager is not connected or when the
 * query throws; they log the exception instead of rethrowing it. The two methods without a logger
 * do no such handling, so their exceptions reach the caller. The class holds no state, so Dispose
 * has nothing to release.
 */
using System;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class OctopusVariantService : IPersistenceService<OctopusVariant>, IDisposable
    {
        #region Public Methods

        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the OctopusVariant rows whose company code equals companyCode. The disconnected
        /// path and the exception path both yield a new empty list rather than null.
        /// </summary>
        public EntityList<OctopusVariant> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OctopusVariant>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(OctopusVariant));
                    query.AddClause(OctopusVariant.CompanyCodeEntityColumn, EntityQueryOp.EQ, (object)companyCode);
                    return PmUtilities.GetEntities<OctopusVariant>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // The company code, message and stack trace are folded into one detail string,
                // then control falls through to the empty list below.
                logger.LogException(ex, "", "", "", loggingLevel, true, "OctopusVariantService.GetByCompanyCode HeadOffice 2.5", string.Format("CompanyCode: {0} ,\r\nException:{1} ,\r\nStack Trace:{2}", companyCode, ex.Message, ex.StackTrace));
            }
            return new EntityList<OctopusVariant>();
        }

        /// <summary>
        /// Builds a query from an OctopusVariantSearchDTO. CompanyCode is always a clause, and
        /// SkuExtended is added only when it has non-whitespace text. For example, CompanyCode 5
        /// with SkuExtended "  " gives a query on CompanyCode alone. Any other parameter type, or
        /// null, fails the is check and gets the empty list with nothing logged.
        /// </summary>
        public EntityList<OctopusVariant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OctopusVariant> blank = new EntityList<OctopusVariant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return blank;
            }

            try
            {
                if (searchParams is DTO.OctopusVariantSearchDTO)
                {
                    // Failures while building or running the query are logged here, and execution
                    // then reaches the final return of the empty list.
                    try
                    {
                        var sp = searchParams as DTO.OctopusVariantSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(OctopusVariant));
                        
                        query.AddClause(OctopusVariantDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);

                        //Select Queries
                        if (!string.IsNullOrWhiteSpace(sp.SkuExtended)) { query.AddClause(OctopusVariantDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, sp.SkuExtended); }


                        return PmUtilities.GetEntities<OctopusVariant>(manager, query, strategy);
                    }
                    catch (Exception e)
                    {
                        // searchParams cannot be null here, because the is check above passed.
                        logger.LogException(e, "", "", "", loggingLevel, true, "OctopusVariantService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + e.Message + " ,\r\nStack Trace:" + e.StackTrace);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, "OctopusVariantService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }
            return blank;
        }

        /// <summary>
        /// Runs a query the caller built, so its filters and ordering come from the caller. The
        /// prebuilt empty list is returned when disconnected or after a logged failure.
        /// </summary>
        public EntityList<OctopusVariant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OctopusVariant> entityList = new EntityList<OctopusVariant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<OctopusVariant>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, "OctopusVariantService.ToEntityList HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
                return entityList;
            }
        }
        #region OBSOLETE

        /// <summary>
        /// Has no connection check and no catch, so whatever GetEntities returns or throws reaches
        /// the caller unchanged.
        /// </summary>
        public EntityList<OctopusVariant> ToEntityList(PersistenceManager manager, RdbQuery query, QueryStrategy strategy)
        {
            return PmUtilities.GetEntities<OctopusVariant>(manager, query, strategy);
        }

        #endregion

        /// <summary>
        /// Looks up one variant by its Id column through manager.GetEntity. It returns null when
        /// disconnected, or when the lookup throws after the exception is logged.
        /// </summary>
        public OctopusVariant GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(OctopusVariant));
                query.AddClause(OctopusVariantDataRow.IdEntityColumn, EntityQueryOp.EQ, (object)id);
                return manager.GetEntity<OctopusVariant>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, "OctopusVariantService.GetById HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Pages the caller's PagedRdbQuery through PmUtilities.GetPages. On failure it uses the
        /// shorter LogException overload, which carries no method name or detail text, and then
        /// returns an empty list.
        /// </summary>
        public EntityList<OctopusVariant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<OctopusVariant>();
            }
            try
            {
                return PmUtilities.GetPages<OctopusVariant>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<OctopusVariant>();
        }
        /// <summary>
        /// Matches on the WebVariantId column, not the Id column that GetById uses, so the two
        /// lookups take different keys. It tests manager.IsConnected directly, with no PmUtilities
        /// check or logging, and lets query exceptions propagate.
        /// </summary>
        public OctopusVariant GetByOctopusVariantId(PersistenceManager manager, long id, QueryStrategy strategy)
        {
            if (!manager.IsConnected)
            {
                return null;
            }

            RdbQuery query = new RdbQuery(typeof(OctopusVariant));
            query.AddClause(OctopusVariantDataRow.WebVariantIdEntityColumn, EntityQueryOp.EQ, (object)id);
            return manager.GetEntity<OctopusVariant>(query, strategy);
        }
        #endregion
    }
}
