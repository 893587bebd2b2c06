/*
 * Reads viewArPaymentTenders rows through an IdeaBlade PersistenceManager. It can look one up by
 * key, search within a time range, or run a plain or paged query that the caller built. Each
 * method first calls PmUtilities.IsConnected; when that fails it logs an info message and returns
 * null or an empty list without querying. Exceptions thrown while building or running a query are
 * logged and swallowed, so callers get null or an empty EntityList rather than an error. The class
 * keeps no state between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Windows.Forms;

namespace EntityServices.Services
{
    public class viewArPaymentTendersService : IPersistenceService<viewArPaymentTenders>
    {
        /// <summary>
        /// Matches Id against the PkId column with a single equality clause and returns what
        /// GetEntity yields under the caller's QueryStrategy. A disconnected manager and a thrown
        /// exception both give null, so null alone does not tell the caller which one happened.
        /// </summary>
        public viewArPaymentTenders GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var q = new RdbQuery(typeof(viewArPaymentTenders));
                q.AddClause(viewArPaymentTendersDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewArPaymentTenders>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewArPaymentTenders> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that every early exit returns the same empty, non-null list.
            EntityList<viewArPaymentTenders> eList = new EntityList<viewArPaymentTenders>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // A null searchParams or any other DTO type skips the query and falls through to
                // the empty list, without logging.
                if (searchParams is viewArPaymentTendersSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(viewArPaymentTenders));
                        var x = searchParams as viewArPaymentTendersSearchDTO;

                        // Each bound is optional and inclusive. With only a start set, one GE
                        // clause keeps tenders stamped at or after that instant. With both set,
                        // the GE and LE clauses together bound a closed range. With neither set,
                        // the query carries no clauses.
                        if (x.TenderTimeStamp_start.HasValue)
                        {
                            q.AddClause(viewArPaymentTendersDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, x.TenderTimeStamp_start);
                        }
                        if (x.TenderTimeStamp_end.HasValue)
                        {
                            q.AddClause(viewArPaymentTendersDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, x.TenderTimeStamp_end);
                        }

                        return PmUtilities.GetEntities<viewArPaymentTenders>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logs the error, then lets control reach the final return, so a failed
                        // query yields the empty list.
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

        /// <summary>
        /// Runs a query that the caller built elsewhere; this method adds no clauses of its own.
        /// </summary>
        public EntityList<viewArPaymentTenders> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewArPaymentTenders> eList = new EntityList<viewArPaymentTenders>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                return PmUtilities.GetEntities<viewArPaymentTenders>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return eList;
            }
        }

        public EntityList<viewArPaymentTenders> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewArPaymentTenders> eList = new EntityList<viewArPaymentTenders>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Leaves paging to PmUtilities.GetPages, passing int.MaxValue as its last
                // argument.
                return PmUtilities.GetPages<viewArPaymentTenders>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return eList;
            }
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
