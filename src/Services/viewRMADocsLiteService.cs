/*
 * Reads rows of the viewRMADocsLite view through a PersistenceManager that each caller passes in,
 * filtering by company code and optionally by inventory group. Each method builds an RdbQuery over
 * the view type, adds EQ clauses from its arguments or from a search DTO, and hands the query to
 * PmUtilities to run. The class keeps no state between calls, so its methods may be called in any
 * order. Failures are logged through the supplied logger and turned into an empty list, and a
 * lookup by Id always yields null.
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
    public class viewRMADocsLiteService : IPersistenceService<viewRMADocsLite>
    {
        #region Dispose Method

        /// <summary>
        /// Has nothing to release: the service holds no fields, and the manager it queries is
        /// supplied on each call rather than owned.
        /// </summary>
        public void Dispose()
        {
        }


        #endregion

        /// <summary>
        /// Returns every view row whose company code equals companyCode. When the manager is
        /// disconnected the query is skipped and an empty list comes back without any log entry,
        /// unlike SearchBy; an exception while building or running the query is logged and also
        /// yields an empty list.
        /// </summary>
        public EntityList<viewRMADocsLite> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(viewRMADocsLite));
                    q.AddClause(viewRMADocsLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<viewRMADocsLite>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return new EntityList<viewRMADocsLite>();
        }

        /// <summary>
        /// Accepts only a viewRMADocsLiteSearchDTO; any other DTO type, or a disconnected manager,
        /// yields an empty list, and only the disconnected case is logged.
        /// </summary>
        public EntityList<viewRMADocsLite> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewRMADocsLite>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is viewRMADocsLiteSearchDTO)
                {
                    try
                    {
                        var clauseCtr = 0;
                        viewRMADocsLiteSearchDTO param = searchParams as viewRMADocsLiteSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(viewRMADocsLite));

                        // The company filter is applied unconditionally, so a DTO left at
                        // CompanyCode 0 filters on company 0 rather than matching all companies.
                        q.AddClause(viewRMADocsLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, param.CompanyCode);


                        // A zero or negative InvGroupId means no group filter: CompanyCode 5 with
                        // InvGroupId 0 queries company 5 across all groups, while InvGroupId 12
                        // adds a second EQ clause for group 12.
                        if (param.InvGroupId > 0)
                        {
                            q.AddClause(viewRMADocsLiteDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, param.InvGroupId);
                            clauseCtr++;
                        }

                        if (clauseCtr > 2)
                            q.AddOperator(EntityBooleanOp.And);


                        return PmUtilities.GetEntities<viewRMADocsLite>(manager, q, strategy, 1);


                    }
                    catch (Exception ex)
                    {
                        // Errors inside this inner block are logged here and fall through to the
                        // empty list, so the outer catch only covers code outside it.
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entityList;
        }


        #region Query Helpers

        /// <summary>
        /// Runs a query the caller has already built, with no connection check first; any exception
        /// is logged and the empty list created above is returned.
        /// </summary>
        public EntityList<viewRMADocsLite> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewRMADocsLite>();
            try
            {
                return PmUtilities.GetEntities<viewRMADocsLite>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entityList;
        }
        #endregion

        public viewRMADocsLite GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Checks the connection through PmUtilities rather than manager.IsConnected, then lets
        /// PmUtilities.GetPages run the paged query; a failed check or an exception gives an empty
        /// list.
        /// </summary>
        public EntityList<viewRMADocsLite> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewRMADocsLite>();
            }
            try
            {
                return PmUtilities.GetPages<viewRMADocsLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewRMADocsLite>();
        }
    }
}
