/*
 * Reads viewQuickBooksReceivingPayment entities through a PersistenceManager that the caller
 * passes into each call, and the class keeps no state between calls. Each of the four query
 * methods first calls PmUtilities.IsConnected. When that returns false, the method logs an info
 * message and returns null or an empty list without querying. Query exceptions are caught, sent to
 * the logger and turned into the same null or empty result, so a caller gets a value rather than
 * an exception and cannot tell a failure from no match. SearchBy builds its own RdbQuery from a
 * search DTO, while ToEntityList and ToEntityListPaged run a query the caller has already built.
 */
using RT2_5.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;// Added for ILoggingService
using System.ServiceModel;
using RT2_5.Models.Unmapped;
using System.Security.Cryptography;

namespace EntityServices.Services
{
    public class viewQuickBooksReceivingPaymentService : IPersistenceService<viewQuickBooksReceivingPayment>
    {
        /// <summary>
        /// Empty because the class has no fields to release. The manager and logger arrive as
        /// parameters, and nothing here disposes them.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null in two cases: when the connection check fails, and when building or running
        /// the query throws. In both cases the caller sees the same null.
        /// </summary>
        public viewQuickBooksReceivingPayment GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
                try
                {
                    RdbQuery qry = new RdbQuery(typeof(viewQuickBooksReceivingPayment));
                    // An equality clause on the Id column, which GetEntity resolves to a single
                    // entity instead of a list.
                    qry.AddClause(viewQuickBooksReceivingPaymentDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewQuickBooksReceivingPayment>(qry, strategy);
                }
                catch (Exception ex)
                {
                    // After logging, control leaves the try and reaches the return null below.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                        false, "", "", "", "",
                        "GetById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingPaymentService.cs", 37);
                }
            return null;
        }

        /// <summary>
        /// Returns the empty list without querying or logging when searchParams is not a
        /// viewQuickBooksReceivingPaymentSearchDTO. A null searchParams takes the same path,
        /// because the is test is false for null.
        /// </summary>
        public EntityList<viewQuickBooksReceivingPayment> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksReceivingPayment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }
            else
            {
                try
                {
                    if (searchParams is viewQuickBooksReceivingPaymentSearchDTO)
                    {
                        try
                        {
                            RdbQuery qry = new RdbQuery(typeof(viewQuickBooksReceivingPayment));
                            var SearchParams = searchParams as viewQuickBooksReceivingPaymentSearchDTO;
                            // Each bound is added only when it has a value, and both are
                            // inclusive. With only a start T the query holds PaymentTimeStamp >=
                            // T. With start and end both T, only rows stamped exactly T match.
                            if (SearchParams.PaymentTimeStamp_start.HasValue)
                                qry.AddClause(viewQuickBooksReceivingPaymentDataRow.PaymentTimeStampEntityColumn, EntityQueryOp.GE, SearchParams.PaymentTimeStamp_start);
                            if (SearchParams.PaymentTimeStamp_end.HasValue)
                                qry.AddClause(viewQuickBooksReceivingPaymentDataRow.PaymentTimeStampEntityColumn, EntityQueryOp.LE, SearchParams.PaymentTimeStamp_end);
                            if (SearchParams.QbProcessed.HasValue)
                            {
                            }
                            // The built query and the constant 1 go straight to
                            // PmUtilities.GetEntities, whose list becomes the result. With neither
                            // bound set, the query carries no clauses.
                            return PmUtilities.GetEntities<viewQuickBooksReceivingPayment>(manager, qry, strategy, 1);
                        }
                        catch (Exception ex)
                        {
                            // A failure while building or running the query is logged here and
                            // then falls through to return ret.
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                                false, "", "", "", "",
                                "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingPaymentService.cs", 76);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                        false, "", "", "", "",
                        "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingPaymentService.cs", 82);
                }
                // Reached after a non-matching DTO or after either catch. Nothing is ever added to
                // ret, so this is always the empty list created at the top.
                return ret;
            }
        }

        /// <summary>
        /// Runs the caller's RdbQuery unchanged, passing the same constant 1 that SearchBy uses. A
        /// disconnected manager or an exception yields the empty list.
        /// </summary>
        public EntityList<viewQuickBooksReceivingPayment> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksReceivingPayment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }
            else
                try
                {
                    return PmUtilities.GetEntities<viewQuickBooksReceivingPayment>(manager, query, strategy, 1);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                       false, "", "", "", "",
                       "ToEntityList", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingPaymentService.cs", 102);
                }
            return ret;
        }

        public EntityList<viewQuickBooksReceivingPayment> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksReceivingPayment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }
            else
                try
                {
                    // The caller's PagedRdbQuery and int.MaxValue are passed to
                    // PmUtilities.GetPages as they stand. On failure the empty list below is
                    // returned.
                    return PmUtilities.GetPages<viewQuickBooksReceivingPayment>(manager, query, strategy, int.MaxValue);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                           false, "", "", "", "",
                           "ToEntityListPaged", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingPaymentService.cs", 122);
                }
            return ret;
        }
    }
}
