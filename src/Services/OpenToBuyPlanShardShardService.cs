/*
 * Reads OpenToBuyPlanShard entities, the child rows of an OpenToBuyPlan, through an IdeaBlade
 * PersistenceManager. Queries are built here or supplied by the caller, and run through
 * PmUtilities.GetEntities with the caller's QueryStrategy. The company filter reaches shards
 * through the plan relation, so a shard is matched by the company of its owning plan. The querying
 * methods check the connection first and return an empty EntityList when it is down or when the
 * query throws, logging the exception.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class OpenToBuyPlanShardShardService : IPersistenceService<OpenToBuyPlanShard>, IDisposable
    {
        #region Public Methods

        public void Dispose()
        {

        }

        /// <summary>
        /// Selects shards whose parent plan has the given company code. A disconnected manager or a
        /// logged exception gives a new empty list.
        /// </summary>
        public EntityList<OpenToBuyPlanShard> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OpenToBuyPlanShard>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(OpenToBuyPlanShard));
                    // AddSubquery follows the OpenToBuyPlan_OpenToBuyPlanShard relation, and the
                    // clause chained onto it applies to the plan's CompanyCode column rather than
                    // to a shard column.
                    query.AddSubquery(EntityRelations.OpenToBuyPlan_OpenToBuyPlanShard).AddClause(OpenToBuyPlanDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    
                    return EntityServices.Utilities.PmUtilities.GetEntities<OpenToBuyPlanShard>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanShardService.cs", 47);
            }
            return new EntityList<OpenToBuyPlanShard>();
        }

        public OpenToBuyPlanShard GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        /// <summary>
        /// Filters only on fields with a positive value; a zero or negative Year, Month or
        /// OpenToBuyPlanId counts as not given. For example, Year 0, Month 3 and OpenToBuyPlanId 7
        /// add clauses on Month and OpenToBuyPlanId only. There is no company-code clause, and when
        /// all three are zero or less the query carries no clause at all.
        /// </summary>
        public EntityList<OpenToBuyPlanShard> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OpenToBuyPlanShard> blank = new EntityList<OpenToBuyPlanShard>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return blank;
            }

            try
            {
                if (searchParams is DTO.OpenToBuyPlanShardSearchDTO)
                {
                    // Exceptions here are logged and fall through to the empty list. A
                    // searchParams of any other type, or null, skips straight to that list without
                    // logging.
                    try
                    {
                        var sp = searchParams as DTO.OpenToBuyPlanShardSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(OpenToBuyPlanShard));

                        if (sp.Year > 0)                  { query.AddClause(OpenToBuyPlanShardDataRow.YearEntityColumn, EntityQueryOp.EQ, sp.Year); }
                        if (sp.Month > 0)                 { query.AddClause(OpenToBuyPlanShardDataRow.MonthEntityColumn, EntityQueryOp.EQ, sp.Month); }
                        if (sp.OpenToBuyPlanId > 0)       { query.AddClause(OpenToBuyPlanShardDataRow.OpenToBuyPlanIdEntityColumn, EntityQueryOp.EQ, sp.OpenToBuyPlanId); }

                        return EntityServices.Utilities.PmUtilities.GetEntities<OpenToBuyPlanShard>(manager, query, strategy);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanShardService.cs", 101);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanShardService.cs", 107);
            }
            return blank;
        }

        /// <summary>
        /// Runs a caller-built query as given. The prebuilt empty list is returned when
        /// disconnected or after a logged failure.
        /// </summary>
        public EntityList<OpenToBuyPlanShard> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OpenToBuyPlanShard> entityList = new EntityList<OpenToBuyPlanShard>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return EntityServices.Utilities.PmUtilities.GetEntities<OpenToBuyPlanShard>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\OpenToBuyPlanShardService.cs", 135);
                return entityList;
            }
        }
        public EntityList<OpenToBuyPlanShard> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return new EntityList<OpenToBuyPlanShard>();
        }


        #endregion


    }
}
