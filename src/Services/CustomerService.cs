/*
 * Loads Customer entities through an IdeaBlade PersistenceManager by building RdbQuery objects
 * with clauses on CustomerDataRow columns. Some queries add spans so that related addresses or
 * transactions come back with each customer. Most public methods first call
 * PmUtilities.IsConnected and catch every exception into the supplied logger, so callers get an
 * empty list or null instead of a throw. The two list lookups split their input into batches of
 * fifty, hand each batch to a private retrieve method and append its results to one list. The
 * class keeps no fields, so each call works only on the manager passed in.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class CustomerService : IPersistenceService<Customer>, IDisposable
    {
        /// <summary>
        /// Releases nothing, since the class holds no fields; wrapping the service in a using block
        /// is still valid.
        /// </summary>
        public void Dispose()
        { }

        /// <summary>
        /// Returns every customer whose company code equals companyCode. Not being connected and
        /// any exception both lead to the empty list at the end, so callers cannot tell a failure
        /// from a company with no customers.
        /// </summary>
        public EntityList<Customer> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Customer));
                    query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // The strategy is passed through unchanged, so the caller decides how the
                    // manager resolves the query.
                    return PmUtilities.GetEntities<Customer>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<Customer>();
        }

        /// <summary>
        /// The connection is checked once here and again inside every batch. A null emailList makes
        /// ToList throw; that is caught and logged, and an empty list is returned.
        /// </summary>
        public EntityList<Customer> GetByEmailList(PersistenceManager manager, long companyCode, List<string> emailList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<Customer>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Caps how many values go into one In clause.
                var limit = 50;
                emailList = emailList.ToList();
                // Each pass removes the first fifty addresses from a copy, so the caller's list is
                // left unchanged: 120 addresses run as batches of 50, 50 and 20.
                while (emailList.Count > limit)
                {
                    // The batch is copied out before RemoveRange shifts the remaining addresses to
                    // the front.
                    var first50Emails = emailList.Take(limit).ToList();
                    emailList.RemoveRange(0, limit);
                    results.AddRange(GetByEmailList_retrieve(manager, companyCode, first50Emails, logger, strategy, loggingLevel));
                }

                // After the loop, at most fifty addresses remain: 100 addresses give one batch
                // inside the loop, because 50 is not greater than 50, and then this final batch of
                // 50.
                results.AddRange(GetByEmailList_retrieve(manager, companyCode, emailList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // Each batch catches its own exceptions, so a failing batch adds nothing and later
                // batches still run; results already appended are kept.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Runs one query for a single batch, filtering on company code with EQ and on e-mail with
        /// In. It spans Customer_CustomerAddress so addresses arrive in the same fetch.
        /// </summary>
        private EntityList<Customer> GetByEmailList_retrieve(PersistenceManager manager, long companyCode, List<string> emailList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<Customer>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                var query = new RdbQuery(typeof(Customer));
                query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(CustomerDataRow.EmailEntityColumn, EntityQueryOp.In, emailList);
                query.AddSpan(EntityRelations.Customer_CustomerAddress);

                results = PmUtilities.GetEntities<Customer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Matches id against the customer code column and returns one customer with its addresses.
        /// It returns null when the manager is not connected or an exception was logged.
        /// </summary>
        public Customer GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Customer));
                    query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, id);
                    query.AddSpan(EntityRelations.Customer_CustomerAddress);

                    return manager.GetEntity<Customer>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Same lookup as GetById, but it also spans Customer_Transaction, so the customer's
        /// transactions load in the same fetch.
        /// </summary>
        public Customer GetByIdLoadTransactions(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Customer));
                    query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, id);
                    query.AddSpan(EntityRelations.Customer_CustomerAddress);
                    query.AddSpan(EntityRelations.Customer_Transaction);

                    return manager.GetEntity<Customer>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Batches ids fifty at a time, like the e-mail lookup, but it makes no connection check of
        /// its own and no company-code filter. Errors are logged through the ExCoreInfo overload
        /// rather than the logging-level one.
        /// </summary>
        public EntityList<Customer> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<Customer>();

            try
            {
                var limit = 50;
                idList = idList.ToList();
                // Same batching as the e-mail lookup: the caller's list is left unchanged.
                while (idList.Count > limit)
                {
                    var first50Ids = idList.Take(limit).ToList();
                    idList.RemoveRange(0, limit);
                    results.AddRange(GetByIdList_retrieve(manager, first50Ids, logger, strategy, exCoreInfo));
                }

                results.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return results;
        }

        /// <summary>
        /// A single In clause on customer code, without a span, so addresses are not loaded with
        /// these customers.
        /// </summary>
        private EntityList<Customer> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<Customer>();

            try
            {
                var query = new RdbQuery(typeof(Customer));
                query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, idList);

                results = PmUtilities.GetEntities<Customer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return results;
        }

        /// <summary>
        /// Only a CustomerSearchDTO is searched; any other parameter type falls through and gets
        /// the empty list without anything being logged.
        /// </summary>
        public EntityList<Customer> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<Customer>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is CustomerSearchDTO)
                {
                    // Failures while building or running the query are logged here; the outer
                    // catch only covers the type test around it.
                    try
                    {
                        // Counts the optional clauses added below; the company-code clause is not
                        // counted.
                        var count = 0;
                        var dto = searchParams as CustomerSearchDTO;
                        var query = new RdbQuery(typeof(Customer));
                        query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        // A customer code of zero is taken as "not given" and adds no clause.
                        if (dto.CustomerCode != 0)
                        {
                            query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                            count++;
                        }

                        // Blank or whitespace-only strings are skipped, and the ones that are set
                        // are matched by exact equality, not as patterns.
                        if (!string.IsNullOrWhiteSpace(dto.FirstName))
                        {
                            query.AddClause(CustomerDataRow.FirstNameEntityColumn, EntityQueryOp.EQ, dto.FirstName);
                            count++;
                        }

                        if (!string.IsNullOrWhiteSpace(dto.LastName))
                        {
                            query.AddClause(CustomerDataRow.LastNameEntityColumn, EntityQueryOp.EQ, dto.LastName);
                            count++;
                        }

                        if (!string.IsNullOrWhiteSpace(dto.CustomerId))
                        {
                            query.AddClause(CustomerDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, dto.CustomerId);
                            count++;
                        }

                        if (!string.IsNullOrWhiteSpace(dto.Email))
                        {
                            query.AddClause(CustomerDataRow.EmailEntityColumn, EntityQueryOp.EQ, dto.Email);
                            count++;
                        }

                        // A clause is added only when ExcludeInactive is true; false leaves
                        // inactive customers in the results.
                        if (dto.ExcludeInactive)
						{
                            query.AddClause(CustomerDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            count++;
                        }

						// Traced: company code plus first and last name gives count 2, so no
						// operator is added. Adding an e-mail makes count 3, and then And is
						// added.
						if (count > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        // Addresses are spanned for every search, whatever criteria were set.
                        query.AddSpan(EntityRelations.Customer_CustomerAddress);
                        return PmUtilities.GetEntities<Customer>(manager, query, strategy);
                    }
                    catch (Exception innerEx)
                    {
                        logger.LogException(innerEx, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Runs a query built by the caller exactly as given and types the results as Customer;
        /// after a logged exception the empty list is returned.
        /// </summary>
        public EntityList<Customer> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<Customer>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<Customer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Hands the PagedRdbQuery to PmUtilities.GetPages, so which page is returned depends on
        /// the paged object, not on this method.
        /// </summary>
        public EntityList<Customer> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<Customer>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetPages<Customer>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }
    }
}
