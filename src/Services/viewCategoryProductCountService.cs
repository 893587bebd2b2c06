/*
 * Reads viewCategoryProductCount rows through an IdeaBlade PersistenceManager. It offers a lookup
 * keyed on category code, a search that can narrow to one category, and execution of caller-built
 * plain or paged queries. Every method checks PmUtilities.IsConnected first; when the manager is
 * not connected it logs an info message and returns null or an empty EntityList without querying.
 * Errors are logged rather than rethrown, so failures reach callers as the same null or empty
 * results. The class has no fields, and Dispose is empty.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using RT2_5.Models;
using System.Windows.Forms;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class viewCategoryProductCountService : IPersistenceService<viewCategoryProductCount>, IDisposable
    {
        /// <summary>
        /// The Id is compared with the CategoryCode column, so the lookup returns the row for that
        /// category code. A disconnected manager or a failed query both end in null.
        /// </summary>
        public viewCategoryProductCount GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The inner catch handles any query failure and then falls out to the final return
                // of null. The outer catch only sees exceptions raised by the inner handler
                // itself.
                try
                {
                    var q = new RdbQuery(typeof(viewCategoryProductCount));
                    q.AddClause(viewCategoryProductCountDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewCategoryProductCount>(q, strategy);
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

        public EntityList<viewCategoryProductCount> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged by every path that does not reach a successful query.
            EntityList<viewCategoryProductCount> eList = new EntityList<viewCategoryProductCount>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // A null or differently typed searchParams fails this test, so the result is the
                // empty list.
                if (searchParams is DTO.viewCategoryProductCountSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(viewCategoryProductCount));
                        var x = searchParams as viewCategoryProductCountSearchDTO;

                        // A category filter is applied only when CategoryCode is positive. A code
                        // of 5 adds the clause CategoryCode = 5, while 0 or a negative value
                        // leaves the query with no clauses.
                        if (x.CategoryCode > 0)
                        {
                            q.AddClause(viewCategoryProductCountDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, x.CategoryCode);
                        }
                       
                        return PmUtilities.GetEntities<viewCategoryProductCount>(manager, q, strategy);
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

            return eList;
        }

        public EntityList<viewCategoryProductCount> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCategoryProductCount> eList = new EntityList<viewCategoryProductCount>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Executes the caller's query unchanged; a failure is logged and the empty list
                // below is returned.
                return PmUtilities.GetEntities<viewCategoryProductCount>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return eList;
        }

        public EntityList<viewCategoryProductCount> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCategoryProductCount> eList = new EntityList<viewCategoryProductCount>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Paged retrieval is left to PmUtilities.GetPages, with int.MaxValue passed as the
                // final argument.
                return PmUtilities.GetPages<viewCategoryProductCount>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return eList;
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
