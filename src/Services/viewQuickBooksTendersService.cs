/*
 * Serves viewQuickBooksTender rows through a PersistenceManager and offers the same operations as
 * viewQuickBooksTenderService over the same entity type. Its search filters only on the
 * TenderTimeStamp range. The class holds no state, so each call brings its own manager, logger,
 * strategy and logging level. Exceptions thrown inside each method's try block are logged, and the
 * method returns null for one row or an empty list for many.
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
    public class viewQuickBooksTendersService : IPersistenceService<viewQuickBooksTender>
    {
        /// <summary>
        /// Matches the Id column exactly and skips any connection check. An exception anywhere in
        /// the lookup is logged and turned into a null result.
        /// </summary>
        public viewQuickBooksTender GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewQuickBooksTender));
                query.AddClause(viewQuickBooksTenderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewQuickBooksTender>(query, strategy);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Always returns a list. It is empty when the manager is disconnected (logged as info),
        /// when searchParams is null or not a viewQuickBooksTenderSearchDTO (not logged), or when
        /// the query throws (logged).
        /// </summary>
        public EntityList<viewQuickBooksTender> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger,
                                      QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksTender> list = new EntityList<viewQuickBooksTender>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                if (searchParams is viewQuickBooksTenderSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewQuickBooksTender));
                        viewQuickBooksTenderSearchDTO itemSearch = (viewQuickBooksTenderSearchDTO)(searchParams as viewQuickBooksTenderSearchDTO);

                        // Unlike viewQuickBooksTenderService, this search adds no company clause,
                        // so only the two inclusive timestamp bounds can narrow it. Setting only
                        // DateRangeStart returns every tender from that moment on.
                        if (itemSearch.DateRangeStart != null)
                            query.AddClause(viewQuickBooksTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, itemSearch.DateRangeStart);
                        if (itemSearch.DateRangeEnd != null)
                            query.AddClause(viewQuickBooksTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, itemSearch.DateRangeEnd);


                        // With neither bound set, the query carries no clauses.
                        return PmUtilities.GetEntities<viewQuickBooksTender>(manager, query, strategy, 1);

                    }
                    catch (Exception exc)
                    {
                        logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Executes the caller's query unchanged. The empty list prepared beforehand is what a
        /// failure returns, so callers never need a null check.
        /// </summary>
        public EntityList<viewQuickBooksTender> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksTender> list = new EntityList<viewQuickBooksTender>();
            try
            {
                return PmUtilities.GetEntities<viewQuickBooksTender>(manager, query, strategy, 1);

            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                return list;
            }
        }

        /// <summary>
        /// Paged counterpart of ToEntityList using PmUtilities.GetPages. A thrown exception yields
        /// the empty list, not the pages read so far.
        /// </summary>
        public EntityList<viewQuickBooksTender> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksTender> list = new EntityList<viewQuickBooksTender>();
            try
            {
                return PmUtilities.GetPages<viewQuickBooksTender>(manager, query, strategy, int.MaxValue);

            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                return list;
            }

        }

        /// <summary>
        /// Empty because the service owns no resources; the manager is passed in on every call.
        /// </summary>
        public void Dispose() { }

    }
}
