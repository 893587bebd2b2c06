/*
 * Reads OpenToBuyPlan entities through an IdeaBlade PersistenceManager. It builds RdbQuery objects
 * filtered on company code, id or plan name, or runs a query the caller supplies. Results come
 * from PmUtilities.GetEntities or manager.GetEntity with the caller's QueryStrategy.
 * GetByCompanyCode, SearchBy and ToEntityList check the connection first and answer with an empty
 * EntityList when it is down, or when the query throws, logging the exception instead of
 * rethrowing. GetById also loads each plan's related OpenToBuyPlanShard rows, the entities that
 * OpenToBuyPlanShardShardService reads separately.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class OpenToBuyPlanService : IPersistenceService<OpenToBuyPlan>, IDisposable
    {
        #region Public Methods

        public void Dispose()
        {

        }

        /// <summary>
        /// Filters on CompanyCode only. A lost connection and an exception both end in a new empty
        /// list, and the exception is logged under the method name GetByCompanyCode.
        /// </summary>
        public EntityList<OpenToBuyPlan> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OpenToBuyPlan>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(OpenToBuyPlan));
                    query.AddClause(OpenToBuyPlan.CompanyCodeEntityColumn, EntityQueryOp.EQ, (object)companyCode);
                    return EntityServices.Utilities.PmUtilities.GetEntities<OpenToBuyPlan>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanService.cs", 48);
            }
            return new EntityList<OpenToBuyPlan>();
        }

        /// <summary>
        /// Fetches one plan by Id without a connection check. AddSpan on the plan-to-shard relation
        /// has the plan's OpenToBuyPlanShard rows fetched together with it, so callers can reach
        /// the shards without a second query.
        /// </summary>
        public OpenToBuyPlan GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            OpenToBuyPlan retVal = null;
            try
            {
                RdbQuery query = new RdbQuery(typeof(OpenToBuyPlan));
                query.AddClause(OpenToBuyPlanDataRow.IdEntityColumn, EntityQueryOp.EQ, (object)id);
                query.AddSpan(EntityRelations.OpenToBuyPlan_OpenToBuyPlanShard);
                retVal = manager.GetEntity<OpenToBuyPlan>(query, strategy);
            }
            catch (Exception ex)
            {
                // Exceptions go to the shared LoggingService.Instance rather than the logger
                // argument. retVal stays null after a failure.
                LoggingService.Instance.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanService.cs", 65);
            }
            return retVal;
        }

        /// <summary>
        /// Accepts only an OpenToBuyPlanSearchDTO. CompanyCode is always a clause, and PlanName is
        /// added as an exact match when it has non-whitespace text. For example, CompanyCode 3 with
        /// PlanName "Core" gives two EQ clauses, while a blank PlanName leaves CompanyCode alone.
        /// Any other parameter type, including null, returns the empty list without logging.
        /// </summary>
        public EntityList<OpenToBuyPlan> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OpenToBuyPlan> blank = new EntityList<OpenToBuyPlan>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return blank;
            }

            try
            {
                if (searchParams is DTO.OpenToBuyPlanSearchDTO)
                {
                    // Failures while building or running the query are logged here, and execution
                    // continues to the final return of the empty list.
                    try
                    {
                        var sp = searchParams as DTO.OpenToBuyPlanSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(OpenToBuyPlan));
                        
                        
                        query.AddClause(OpenToBuyPlanDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);

                        //Select Queries
                        if (!string.IsNullOrWhiteSpace(sp.PlanName))        { query.AddClause(OpenToBuyPlanDataRow.PlanNameEntityColumn, EntityQueryOp.EQ, sp.PlanName); }

                        return EntityServices.Utilities.PmUtilities.GetEntities<OpenToBuyPlan>(manager, query, strategy);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanService.cs", 107);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanService.cs", 113);
            }
            return blank;
        }

        /// <summary>
        /// Executes a caller-built query as given. The prebuilt empty list is returned when
        /// disconnected or after a logged failure.
        /// </summary>
        public EntityList<OpenToBuyPlan> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OpenToBuyPlan> entityList = new EntityList<OpenToBuyPlan>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) 
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList; 
            }

            try
            {
                return EntityServices.Utilities.PmUtilities.GetEntities<OpenToBuyPlan>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanService.cs", 141);
                return entityList;
            }
        }
        public EntityList<OpenToBuyPlan> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return new EntityList<OpenToBuyPlan>();
        }


        #endregion
    }
}
