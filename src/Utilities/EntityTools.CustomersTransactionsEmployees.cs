/*
 * Static lookup helpers that build IdeaBlade RdbQuery objects for customers, transactions,
 * employees and a few reference tables, then run them through a per-entity service created and
 * disposed in a using block, or through PmUtilities.GetEntities. Every method takes the caller's
 * PersistenceManager and QueryStrategy, so where rows come from is decided by the caller. Some
 * helpers catch exceptions, log them through ILoggingService/LoggingService and return an empty
 * list or null, while the others let exceptions reach the caller. GetCustomerByCustomerIds splits
 * large id lists into batches of 100 through a private helper, and GetNextOpenCustomerIdSeq scans
 * a numeric range for customer ids not yet taken.
 */
using EntityServices.DTO;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {
        /// <summary>
        /// Finds up to maxOpenCount integers in the range [startVal, startVal + maxStep) that do
        /// not appear as a numeric customer id, in ascending order. For example, with startVal
        /// 1000, maxStep 5, maxOpenCount 2 and existing ids 1000, 1001 and 1003, it returns [1002,
        /// 1004]. It returns an empty list when maxStep is zero or negative, or when every value in
        /// the range is taken.
        /// </summary>
        public static List<long> GetNextOpenCustomerIdSeq(PersistenceManager manager,
            QueryStrategy strategy,
            ILoggingService logger,
            ExCoreInfo exCoreinfo,
            int startVal,
            int maxStep,
            int maxOpenCount = 1)
        {
            // Filled in the loop below and returned even if an exception is caught, so a failure
            // partway through yields whatever was collected up to that point.
            List<long> returnLong = new List<long>();
            int baseVal = 0;
            int foundCount = 0;
            try
            {


                // This is int arithmetic, so a sum beyond int.MaxValue wraps to a negative maxVal
                // under default unchecked arithmetic, and the loop then runs zero times.
                int maxVal = startVal + maxStep;
                // The query has no clauses, so it loads every row of the view for all companies.
                // The range check is done in memory afterwards.
                RdbQuery q = new RdbQuery(typeof(viewCustomerIdList));
                EntityList<viewCustomerIdList> viewCustomerIdList_el = manager.GetEntities<viewCustomerIdList>(q, strategy);

                // Rows are grouped by their numeric id, so duplicate ids produce one key each.
                // Only whether a key is present is checked later, not its count.
                Dictionary<long?, int> viewCustomerIdListDict = viewCustomerIdList_el.GroupBy(g => g.CustomerIdAsNumeric)
                    .ToDictionary(x => (long?)x.Key, y => (int)y.Count());

                for (int i = startVal; i < maxVal; i++)
                {
                    // The int i is converted to long? to match the dictionary key type.
                    if (viewCustomerIdListDict.ContainsKey(i) == true)
                    {
                        baseVal++;
                        continue;
                    }
                    returnLong.Add(i);
                    foundCount++;
                    // This check runs after the add, so a maxOpenCount of zero or less still
                    // returns the first open value found.
                    if (foundCount >= maxOpenCount) { break; }
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown, so callers cannot tell a failed lookup
                // from a range with no open ids.
                logger.LogException(exc, exCoreinfo, false);
            }


            return returnLong;
        }
        /// <summary>
        /// Returns true if the customer id exists in the database and not inactive for the specified company code
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="queryStrategy"></param>
        /// <param name="exCoreInfo"></param>
        /// <param name="customerId"></param>
        /// <param name="excludeExistingCustomerCode">Put a customer code here to exclude that customer code from the search. Usually this happens when you are checking a customer's own id.</param>
        /// <returns></returns>
        public static Boolean CustomerIdExists(PersistenceManager manager, QueryStrategy queryStrategy,
            ExCoreInfo exCoreInfo,
            String customerId, long? excludeExistingCustomerCode)
        {
            // Looks for active customers in exCoreInfo.CompanyCode whose CustomerId equals
            // customerId exactly. It returns true if at least one such customer is found.
            using (CustomerService customerService = new CustomerService())
            {

                RdbQuery q = new RdbQuery(typeof(Customer));
                q.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                q.AddClause(CustomerDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, customerId);
                q.AddClause(CustomerDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                // A lifted comparison on long? is false for null, so a null, zero or negative
                // excludeExistingCustomerCode adds no exclusion. For example, if customer code 42
                // is renamed to its own current id, the NE clause drops row 42 and the result is
                // false unless another active customer holds that id.
                if (excludeExistingCustomerCode > 0)
                {
                    q.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.NE, excludeExistingCustomerCode);
                }

                // This logs through the LoggingService singleton. The method takes no logger
                // parameter.
                var resultList = customerService.ToEntityList(manager, LoggingService.Instance, q, queryStrategy, exCoreInfo.LoggingLevel);
                // A null result list is treated the same as no match.
                if (resultList != null && resultList.Count() > 0) { return true; } else { return false; }
            }
        }
        /// <summary>
        /// Passes the search DTO straight to SearchCustomerByPhoneService.SearchBy. If the search
        /// throws, the exception is logged and an empty list is returned instead.
        /// </summary>
        public static List<SearchCustomersByPhone> GetCustomerByPhone(PersistenceManager manager, QueryStrategy strategy, SearchCustomersByPhoneSearchDTO searchDTO, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            List<SearchCustomersByPhone> returnList = new List<SearchCustomersByPhone>();
            try
            {
                using (SearchCustomerByPhoneService service = new SearchCustomerByPhoneService())
                {
                    returnList.AddRange(service.SearchBy(manager, searchDTO, logger, strategy, exCoreInfo.LoggingLevel).ToList());
                }
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo, false);
            }
            return returnList;
        }
        /// <summary>
        /// Returns the first WebStoreProvider whose Name equals providerName. It returns null when
        /// nothing matches or when the service returns a null list, and exceptions propagate to the
        /// caller.
        /// </summary>
        public static WebStoreProvider GetWebProvider(PersistenceManager manager,
            QueryStrategy strategy,
            String providerName,
            LoggingService logger,
            string loggingLevel)
        {
            using (WebStoreProviderService webStoreProviderService = new WebStoreProviderService())
            {
                RdbQuery q = new RdbQuery(typeof(WebStoreProvider));
                q.AddClause(WebStoreProviderDataRow.NameEntityColumn, EntityQueryOp.EQ, providerName);
                var result = webStoreProviderService.ToEntityList(manager, logger,
                    q,
                    strategy,
                    loggingLevel)?.FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// Loads a single transaction by primary key through TransactionService.GetById, using the
        /// logging level from exCoreInfo.
        /// </summary>
        public static RT2_5.Models.Transaction GetTransactionById(PersistenceManager manager, QueryStrategy strategy,
       Int64 transactionId,
        ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (TransactionService transactionService = new TransactionService())
            {
                return transactionService.GetById(manager, transactionId, logger, strategy, exCoreInfo.LoggingLevel);
            }
        }
        /// <summary>
        /// Fetches every transaction whose Id is in transactionIds. Unlike
        /// GetCustomerByCustomerIds, the list is not split into batches.
        /// </summary>
        public static EntityList<RT2_5.Models.Transaction> GetTransactionsByIds(PersistenceManager manager, QueryStrategy strategy,
            List<Int64> transactionIds,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            RdbQuery q = new RdbQuery(typeof(RT2_5.Models.Transaction));
            q.AddClause(RT2_5.Models.TransactionDataRow.IdEntityColumn, EntityQueryOp.In, transactionIds);
            // These spans load the receipt tenders, detail lines, shipping details and owning
            // customer in the same fetch. Navigating those relations afterwards then uses the
            // loaded entities.
            q.AddSpan(EntityRelations.Transaction_ReceiptTender);
            q.AddSpan(EntityRelations.Transaction_TransactionDetail);
            q.AddSpan(EntityRelations.Transaction_TransactionShippingDetail);
            q.AddSpan(EntityRelations.Customer_Transaction);

            return PmUtilities.GetEntities<RT2_5.Models.Transaction>(manager, q, strategy, 1);
        }
        /// <summary>
        /// Loads a single detail line by primary key through TransactionDetailService.GetById.
        /// </summary>
        public static TransactionDetail GetTransactionDetailById(PersistenceManager manager, QueryStrategy strategy,
       Int64 transactionDetailId,
        ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (TransactionDetailService transactionDetailService = new TransactionDetailService())
            {
                return transactionDetailService.GetById(manager, transactionDetailId, logger, strategy, exCoreInfo.LoggingLevel);
            }
        }
        /// <summary>
        /// The ids go into a viewTransactionShippingDetailSearchDTO, and the view service's
        /// SearchBy decides how they are matched.
        /// </summary>
        public static EntityList<viewTransactionShippingDetail> GetTransactionShippingDetailsByIds(PersistenceManager manager, QueryStrategy strategy,
            List<Int64> shippingDetailIds,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (viewTransactionShippingDetailService transactionShippingDetailService = new viewTransactionShippingDetailService())
            {
                viewTransactionShippingDetailSearchDTO searchDTO = new viewTransactionShippingDetailSearchDTO(shippingDetailIds);
                return transactionShippingDetailService.SearchBy(manager, searchDTO, logger, strategy, exCoreInfo.LoggingLevel);
            }
        }
        /// <summary>
        /// Returns all detail lines whose TransactionId equals transactionId. The commission and
        /// spiff relations are spanned so each line arrives with those children.
        /// </summary>
        public static EntityList<TransactionDetail> GetTransactionDetailsTransactionById(PersistenceManager manager, QueryStrategy strategy,
            long transactionId,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (TransactionDetailService transactionDetailService = new TransactionDetailService())
            {
                RdbQuery q = new RdbQuery(typeof(RT2_5.Models.TransactionDetail));
                q.AddClause(RT2_5.Models.TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                q.AddSpan(EntityRelations.TransactionDetail_TransactionCommission);
                q.AddSpan(EntityRelations.TransactionDetail_TransactionDetailSpiff);
                return transactionDetailService.ToEntityList(manager, logger, q, strategy, exCoreInfo.LoggingLevel);
            }
        }

        /// <summary>
        /// Customer code is the key passed to CustomerService.GetById, which is different from the
        /// string CustomerId used by GetCustomerByCustomerId.
        /// </summary>
        public static Customer GetCustomerByCustomerCode(PersistenceManager persistenceManager,
            Int64 customerCode,
            ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            using (CustomerService customerService = new CustomerService())
            {
                var customer = customerService.GetById(persistenceManager, customerCode, logger, queryStrategy, loggingLevel);
                return customer;
            }
        }
        /// <summary>
        /// Uses a single In query over customerCodes with no batching and no logging.
        /// </summary>
        public static EntityList<viewCustomerFullNames> GetviewCustomerFullNamesByCustomerCodes(PersistenceManager persistenceManager,
            List<Int64> customerCodes,
            ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            RdbQuery query = new RdbQuery(typeof(viewCustomerFullNames));
            query.AddClause(viewCustomerFullNamesDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, customerCodes);
            var vcfn = PmUtilities.GetEntities<viewCustomerFullNames>(persistenceManager, query, queryStrategy, 1);
            return vcfn;
        }

        /// <summary>
        /// Returns the first Color whose Name equals the given string, or null when there is no
        /// match or the list is null.
        /// </summary>
        public static Color GetColorByName(PersistenceManager manager,
            string color, IdeaBlade.Persistence.QueryStrategy queryStrategy,
            LoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (ColorService colorService = new ColorService())
            {
                RdbQuery q = new RdbQuery(typeof(Color));
                q.AddClause(ColorDataRow.NameEntityColumn, EntityQueryOp.EQ, color);
                var result = colorService.ToEntityList(manager, logger, q,
                    queryStrategy, exCoreInfo.LoggingLevel
                    )?.FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// Filters on Id with an EQ clause and returns the first row or null. It does not call the
        /// service's GetById.
        /// </summary>
        public static PoleDisplayInactiveImage GetPoleDisplayInactiveImageById(PersistenceManager manager,
            Int64 id, IdeaBlade.Persistence.QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (PoleDisplayInactiveImageService svc = new PoleDisplayInactiveImageService())
            {
                RdbQuery q = new RdbQuery(typeof(PoleDisplayInactiveImage));
                q.AddClause(PoleDisplayInactiveImageDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                var result = svc.ToEntityList(manager, logger, q,
                    queryStrategy, exCoreInfo.LoggingLevel
                    )?.FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// Only the CustomerId is filtered here, not company or inactive status. If several rows
        /// share the id, the first one the query returns is used, and null is returned when none
        /// match.
        /// </summary>
        public static Customer GetCustomerByCustomerId(PersistenceManager persistenceManager,
            String customerId,
            ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            using (CustomerService customerService = new CustomerService())
            {
                RdbQuery q = new RdbQuery(typeof(Customer));
                q.AddClause(CustomerDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, customerId);
                var customer = customerService.ToEntityList(persistenceManager, logger, q, queryStrategy, loggingLevel)?.FirstOrDefault();
                return customer;
            }
        }

        /// <summary>
        /// Looks up customers by CustomerId in batches of at most 100 ids per In query and
        /// concatenates the results.
        /// </summary>
        public static EntityList<Customer> GetCustomerByCustomerIds(PersistenceManager persistenceManager,
          List<String> customerIds,
          ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            EntityList<Customer> custEl = new EntityList<Customer>();
            var getPerCount = 100;
            // Batches are taken from a copy of the list, so the caller's list is not changed. A
            // null customerIds throws ArgumentNullException here.
            var customerIdsCopy = customerIds.ToList();
            // While more than 100 ids remain, the first 100 are removed and queried. For example,
            // 250 ids give queries of 100, 100 and then 50 in the final call. Exactly 100 ids skip
            // the loop and give a single query.
            while (customerIdsCopy.Count > getPerCount)
            {
                List<string> takeList = customerIdsCopy.Take(getPerCount).ToList();
                customerIdsCopy.RemoveRange(0, getPerCount);
                custEl.AddRange(
                    GetCustomerByCustomerIds_retreive(persistenceManager, takeList, logger, queryStrategy, loggingLevel)
                    );
            }
            // This final call always runs and queries the 1 to 100 ids left over. For an empty
            // input list, it runs with an empty In list.
            custEl.AddRange(
                GetCustomerByCustomerIds_retreive(persistenceManager, customerIdsCopy, logger, queryStrategy, loggingLevel)
                );
            return custEl;


        }
        /// <summary>
        /// Runs one In query on CustomerId for a single batch. It is only called by
        /// GetCustomerByCustomerIds.
        /// </summary>
        private static EntityList<Customer> GetCustomerByCustomerIds_retreive(PersistenceManager persistenceManager,
          List<String> customerIds,
          ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            using (CustomerService customerService = new CustomerService())
            {
                RdbQuery q = new RdbQuery(typeof(Customer));
                q.AddClause(CustomerDataRow.CustomerIdEntityColumn, EntityQueryOp.In, customerIds);
                var customers = customerService.ToEntityList(persistenceManager, logger, q, queryStrategy, loggingLevel);
                return customers;
            }
        }
        /// <summary>
        /// Filters on customer code with a single In query, with no batching and no company or
        /// inactive filter.
        /// </summary>
        public static EntityList<Customer> GetCustomerByCustomerCodes(PersistenceManager persistenceManager,
            List<Int64> customerCodes,
            ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            using (CustomerService customerService = new CustomerService())
            {
                RdbQuery q = new RdbQuery(typeof(Customer));
                q.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, customerCodes);
                var customers = customerService.ToEntityList(persistenceManager, logger, q, queryStrategy, loggingLevel);
                return customers;
            }
        }
        /// <summary>
        /// Returns rows from the viewCustomerPrimaryDetail view, not Customer entities, for the
        /// given customer codes.
        /// </summary>
        public static EntityList<viewCustomerPrimaryDetail> GetViewCustomersByCustomerCodes(PersistenceManager persistenceManager,
            List<Int64> customerCodes,
            ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, string loggingLevel)
        {
            using (viewCustomerPrimaryDetailService viewCustPrimaryDetailService = new viewCustomerPrimaryDetailService())
            {
                RdbQuery q = new RdbQuery(typeof(RT2_5.Models.viewCustomerPrimaryDetail));
                q.AddClause(viewCustomerPrimaryDetailDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, customerCodes);
                return viewCustPrimaryDetailService.ToEntityList(persistenceManager, logger, q, queryStrategy, loggingLevel);
            }
        }

        /// <summary>
        /// Loads a single work order image by primary key through WorkOrderImageService.GetById.
        /// </summary>
        public static WorkOrderImage GetWorkOrderImageById(PersistenceManager persistenceManager,
            Int64 id,
            QueryStrategy strategy, LoggingService logger, string loggingLevel)
        {

            using (WorkOrderImageService workOrderImageService = new WorkOrderImageService())
            {
                return workOrderImageService.GetById(persistenceManager, id, logger,
                    strategy, loggingLevel);
            }
        }
        /// <summary>
        /// Returns the store-assignment view rows for one inventory group. Rows whose
        /// EmployeeModifyDate is null are excluded.
        /// </summary>
        public static EntityList<viewEmployeeAssignedStore> GetEmployeesInStore(PersistenceManager persistenceManager,
            long invGroupId, QueryStrategy strategy)
        {
            RdbQuery q = new RdbQuery(typeof(viewEmployeeAssignedStore));
            q.AddClause(viewEmployeeAssignedStoreDataRow.EASInvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            q.AddClause(viewEmployeeAssignedStoreDataRow.EmployeeModifyDateEntityColumn, EntityQueryOp.NE, null);

            return PmUtilities.GetEntities<viewEmployeeAssignedStore>(persistenceManager, q, strategy, 1);
        }

        /// <summary>
        /// Returns the result of EmployeeService.GetById for the id. Exceptions propagate to the
        /// caller.
        /// </summary>
        public static Employee GetEmployeeById(PersistenceManager persistenceManager,
            Int64 id,
            QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            RdbQuery q = new RdbQuery(typeof(Employee));
            q.AddClause(EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, id);

            using (EmployeeService employeeService = new EmployeeService())
            {
                return employeeService.GetById(persistenceManager, id, logger, strategy, loggingLevel);
            }
        }
        /// <summary>
        /// Looks up the employee directly through PersistenceManager.GetEntity with an EmployeeId
        /// EQ clause, without a service or logging. Inactive employees are not filtered out.
        /// </summary>
        public static Employee GetEmployeeById(PersistenceManager persistenceManager,
            Int64 id,
            QueryStrategy strategy)
        {
            RdbQuery q = new RdbQuery(typeof(Employee));
            q.AddClause(EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, id);
            return persistenceManager.GetEntity<Employee>(q, strategy);
        }

        /// <summary>
        /// Loads the username view row for an employee through the view service's GetById. Any
        /// exception is logged through the LoggingService singleton and the method returns null.
        /// </summary>
        public static viewEmployeeUsername GetUsernameByEmployeeId(PersistenceManager persistenceManager,
            Int64 id, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery q = new RdbQuery(typeof(viewEmployeeUsername));
                q.AddClause(viewEmployeeUsernameDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, id);
                using (viewEmployeeUsernameService viewempusernameservice = new viewEmployeeUsernameService())
                {
                    return viewempusernameservice.GetById(persistenceManager,
                        id, logger, queryStrategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, exCoreInfo, false);
            }
            return null;

        }
        /// <summary>
        /// Returns only the active employees among the given ids. Ids with no matching or active
        /// employee are simply absent from the result.
        /// </summary>
        public static EntityList<Employee> GetEmployeesByIds(PersistenceManager persistenceManager,
            List<Int64> ids,
            QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            EntityList<Employee> returnEL = new EntityList<Employee>();
            try
            {
                RdbQuery q = new RdbQuery(typeof(Employee));
                q.AddClause(EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.In, ids);
                q.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);

                using (EmployeeService employeeService = new EmployeeService())
                {
                    returnEL.AddRange(employeeService.ToEntityList(persistenceManager, logger, q, strategy, exCoreInfo.LoggingLevel));
                }
            }
            catch (Exception exc)
            {
                // After a failure the list is returned empty, because AddRange runs only if
                // ToEntityList succeeded.
                logger.LogException(exc, exCoreInfo, false);
            }

            return returnEL;
        }

        /// <summary>
        /// Matches on company, inventory group and category together. It returns the first matching
        /// rule, or null when none exists or the list is null.
        /// </summary>
        public static InvGroupCategoryTaxRule GetInvGroupCategoryTaxRule(PersistenceManager persistenceManager, QueryStrategy strategy,
            Int64 companyCode,
            Int64 invGroupId, Int64 categoryCode)
        {
            RdbQuery q = new RdbQuery(typeof(InvGroupCategoryTaxRule));
            q.AddClause(InvGroupCategoryTaxRuleDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
            q.AddClause(InvGroupCategoryTaxRuleDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            q.AddClause(InvGroupCategoryTaxRuleDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, categoryCode);
            var returnEL = PmUtilities.GetEntities<InvGroupCategoryTaxRule>(persistenceManager, q, strategy, 1);

            return returnEL?.FirstOrDefault();
        }

        /// <summary>
        /// The query has no clauses, so every ReturnType row is returned.
        /// </summary>
        public static EntityList<ReturnType> GetReturnTypes(PersistenceManager manager, QueryStrategy strategy,
            LoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (ReturnTypeService rtService = new ReturnTypeService())
            {
                RdbQuery q = new RdbQuery(typeof(ReturnType));
                return rtService.ToEntityList(manager, logger, q, strategy, exCoreInfo.LoggingLevel);
            }
        }





    }
}
