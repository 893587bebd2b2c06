/*
 * Reads viewQuickBooksTender rows through a PersistenceManager for callers of IPersistenceService:
 * one row by Id, a filtered list built from a search DTO, or the rows of a query the caller
 * already built, either whole or in pages. The class keeps no state, so every call receives the
 * manager, logger, query strategy and logging level. Exceptions raised inside each method's try
 * block are logged through the supplied logger and turned into null for a single row or an empty
 * list for a list, so callers do not see them.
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
    public class viewQuickBooksTenderService : IPersistenceService<viewQuickBooksTender>
    {
        /// <summary>
        /// No connection check happens here. Any exception thrown while building or running the Id
        /// query is logged, and the caller receives null instead.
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
        /// Returns an empty list, never null, in three cases: the manager is disconnected,
        /// searchParams is not a viewQuickBooksTenderSearchDTO, or the query throws. A null
        /// searchParams fails the type test and also gets the empty list. Only the disconnected
        /// case leaves an info entry; a wrong DTO type returns without logging anything.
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

                        // Each criterion narrows the query only when it is set. A CompanyCode of
                        // zero or below means any company.
                        if (itemSearch.CompanyCode > 0)
                            query.AddClause(viewQuickBooksTenderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, itemSearch.CompanyCode);
                        // Both date bounds are inclusive. A start and end set to the same instant
                        // match tenders stamped exactly then. Setting only one bound leaves the
                        // range open on the other side.
                        if (itemSearch.DateRangeStart != null)
                            query.AddClause(viewQuickBooksTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, itemSearch.DateRangeStart);
                        if (itemSearch.DateRangeEnd != null)
                            query.AddClause(viewQuickBooksTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, itemSearch.DateRangeEnd);


                        // If no criterion is set, no clause is added and nothing limits the rows
                        // returned.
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
        /// Runs a query the caller built, so all filtering lives in that query. The empty list is
        /// created before the try, so a failure still returns a non-null list.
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
        /// Same contract as ToEntityList, but reads a PagedRdbQuery through PmUtilities.GetPages.
        /// If it throws, the caller gets the empty list and no partial result.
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
        /// Nothing to release, because the class has no fields and the manager arrives with each
        /// call.
        /// </summary>
        public void Dispose() { }

    }
}
