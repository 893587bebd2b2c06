/*
 * Reads receiving payment records through a PersistenceManager the caller passes in. It fetches
 * one row by its Id column, rows filtered by company, a payment time window and the QbProcessed
 * value from a search object, or rows for a query the caller built. Each method checks the
 * connection through PmUtilities first. A failed check or a caught exception is logged and turned
 * into null or an empty list, so callers must treat those results as possibly failed reads. The
 * structure matches QB_VendorMasterService, with only the entity type and filters differing.
 */
using EntityServices.DTO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    #region receivingPayment Service

    public class ReceivingPaymentService : IPersistenceService<ReceivingPayment>
    {
        /// <summary>
        /// No fields to release; the manager passed to each call stays with the caller.
        /// </summary>
        public void Dispose()
        {
        }

        #region Get By Methods

        public ReceivingPayment GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // returns single payment based on an id.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(ReceivingPayment));
                // Unlike the vendor lookup, this matches the payment's own Id column.
                query.AddClause(ReceivingPaymentDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<ReceivingPayment>(query, strategy);
            }
            catch (Exception exc)
            {
                // The exception is swallowed after logging, so the caller only sees null.
                logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
        }

        #endregion

        #region Custom Search Methods

        /// <summary>
        /// A null or non-ReceivingPaymentSearchDTO argument returns the empty list rather than
        /// every payment.
        /// </summary>
        public EntityList<ReceivingPayment> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceivingPayment> entList = new EntityList<ReceivingPayment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entList;
            }

            try
            {
                if (searchParams is ReceivingPaymentSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(ReceivingPayment));
                        ReceivingPaymentSearchDTO searchEnt = searchParams as ReceivingPaymentSearchDTO;
                        // CompanyCode 0 or negative means no company filter.
                        if (searchEnt.CompanyCode > 0)
                        {
                            query.AddClause(ReceivingPaymentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchEnt.CompanyCode);
                        }
                        // Start and end bounds are both inclusive (GE and LE), and each is
                        // optional: with a start set and end null, one GE clause is added and no
                        // upper limit applies.
                        if (searchEnt.PaymentTimeStamp_start != null)
                        {
                            query.AddClause(ReceivingPaymentDataRow.PaymentTimeStampEntityColumn, EntityQueryOp.GE, searchEnt.PaymentTimeStamp_start);
                        }
                        if (searchEnt.PaymentTimeStamp_end != null)
                        {
                            query.AddClause(ReceivingPaymentDataRow.PaymentTimeStampEntityColumn, EntityQueryOp.LE, searchEnt.PaymentTimeStamp_end);
                        }
                        // A null QbProcessed leaves the column unfiltered, so any QbProcessed
                        // value can be returned; a set value must match exactly.
                        if (searchEnt.QbProcessed != null)
                        {
                            query.AddClause(ReceivingPaymentDataRow.QbProcessedEntityColumn, EntityQueryOp.EQ, searchEnt.QbProcessed);
                        }

                        // If no field is set, the query reaches here with no clauses.
                        return PmUtilities.GetEntities<ReceivingPayment>(manager, query, strategy, 1);
                    }
                    catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
                }
            }
            catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            // Reached after a type mismatch or a logged exception; the caller gets an empty list
            // either way.
            return entList;
        }

        #endregion

        #region One Line Methods

        public EntityList<ReceivingPayment> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceivingPayment> entList = new EntityList<ReceivingPayment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entList; }
            // Runs the caller's query as given, with the same connection check and
            // log-and-return-empty handling.
            try { return PmUtilities.GetEntities<ReceivingPayment>(manager, query, strategy, 1); } catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return entList;
        }

        public EntityList<ReceivingPayment> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceivingPayment> entList = new EntityList<ReceivingPayment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entList; }
            // Differs from ToEntityList only in calling GetPages with int.MaxValue instead of
            // GetEntities with 1.
            try { return PmUtilities.GetPages<ReceivingPayment>(manager, query, strategy, int.MaxValue); } catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return entList;
        }

        #endregion
    }

    #endregion
}
