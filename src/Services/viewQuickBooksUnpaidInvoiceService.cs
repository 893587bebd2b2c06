/*
 * Reads viewQuickBooksUnpaidInvoice rows through a PersistenceManager: one entity looked up by
 * customer, a list filtered by company, customer and outstanding balance, or the rows of a
 * caller-built query, whole or paged. The class is stateless, so each call receives the manager,
 * logger, strategy and logging level. Exceptions inside each method's try block are logged through
 * the supplied logger, and the method hands back null for one entity or an empty list for many.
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
    public class viewQuickBooksUnpaidInvoiceService : IPersistenceService<viewQuickBooksUnpaidInvoice>
    {
        /// <summary>
        /// The id is compared with the CustomerId column, so the value to pass is a customer id.
        /// GetEntity then yields a single entity for it. An exception is logged and null comes
        /// back.
        /// </summary>
        public viewQuickBooksUnpaidInvoice GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewQuickBooksUnpaidInvoice));
                query.AddClause(viewQuickBooksUnpaidInvoiceDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewQuickBooksUnpaidInvoice>(query, strategy);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty list when the manager is disconnected (logged as info), when
        /// searchParams is not a viewQuickBooksUnpaidInvoiceSearchDTO or is null (silently), or
        /// when the query throws (logged). Otherwise it returns the filtered rows.
        /// </summary>
        public EntityList<viewQuickBooksUnpaidInvoice> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger,
                                      QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksUnpaidInvoice> list = new EntityList<viewQuickBooksUnpaidInvoice>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                if (searchParams is viewQuickBooksUnpaidInvoiceSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewQuickBooksUnpaidInvoice));
                        viewQuickBooksUnpaidInvoiceSearchDTO itemSearch = (viewQuickBooksUnpaidInvoiceSearchDTO)(searchParams as viewQuickBooksUnpaidInvoiceSearchDTO);

                        // Codes of zero or below mean "no filter". So CompanyCode 3 with
                        // CustomerCode 0 returns every customer of company 3.
                        if (itemSearch.CompanyCode > 0)
                            query.AddClause(viewQuickBooksUnpaidInvoiceDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, itemSearch.CompanyCode);

                        if (itemSearch.CustomerCode > 0)
                            query.AddClause(viewQuickBooksUnpaidInvoiceDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, itemSearch.CustomerCode);

                        // The balance test is strictly greater than zero. With ExcludeFullyPaid
                        // set, a row with Balance 12.50 is kept, while rows at 0.00 or below are
                        // dropped. With the flag clear, no balance clause is added and every
                        // balance is returned.
                        if (itemSearch.ExcludeFullyPaid)
                            query.AddClause(viewQuickBooksUnpaidInvoiceDataRow.BalanceEntityColumn, EntityQueryOp.GT, 0.00m);

                        // If no filter applies, the query has no clauses at all.
                        return PmUtilities.GetEntities<viewQuickBooksUnpaidInvoice>(manager, query, strategy, 1);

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
        /// Runs the caller's query as given. On failure it logs the exception and returns the list
        /// created before the try, so the result is never null.
        /// </summary>
        public EntityList<viewQuickBooksUnpaidInvoice> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksUnpaidInvoice> list = new EntityList<viewQuickBooksUnpaidInvoice>();
            try
            {
                return PmUtilities.GetEntities<viewQuickBooksUnpaidInvoice>(manager, query, strategy, 1);

            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                return list;
            }
        }

        /// <summary>
        /// Paged version of ToEntityList through PmUtilities.GetPages. An exception produces the
        /// empty list instead of any pages.
        /// </summary>
        public EntityList<viewQuickBooksUnpaidInvoice> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksUnpaidInvoice> list = new EntityList<viewQuickBooksUnpaidInvoice>();
            try
            {
                return PmUtilities.GetPages<viewQuickBooksUnpaidInvoice>(manager, query, strategy, int.MaxValue);

            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel);
                return list;
            }

        }

        /// <summary>
        /// No cleanup is needed, since the service stores nothing between calls.
        /// </summary>
        public void Dispose() { }

    }
}
