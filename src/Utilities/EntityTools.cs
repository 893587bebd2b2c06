/*
 * Static lookups that each build an RdbQuery for one entity type, add equality or In clauses on
 * store, company, department, product or inactive columns, and run it through the
 * PersistenceManager, mostly via PmUtilities.GetEntities. The methods share no state; each takes
 * the manager and QueryStrategy from its caller. Their failure handling differs: some catch and
 * log, then return an empty list or null, while others have no try block and let exceptions reach
 * the caller. CreateType resolves a runtime type for a dynamic entity, and GetNextTransferRun uses
 * it to read a company-wide sequence number through a passthrough SQL query.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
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
        /// Creates a navigation type to use with dynamic types.
        /// </summary>
        public static Type CreateType(Type inputType, string typeName)
        {
            // Looks up a registered entity type under the dynamic type key first, so a type that
            // already exists is reused rather than built again.
            EntityTypeInfo eTypeInfo = EntityTypeInfo.GetByDynamicTypeKey(typeName);
            if (eTypeInfo == null)
            {
                // No registered type matches the key, so a new dynamic entity type is built under
                // this name with "Default" as the second argument.
                inputType = DynamicEntityTypeBuilder.CreateType(typeName, "Default");
            }
            else
            {
                inputType = eTypeInfo.EntityType;
            }
            // The incoming inputType is never read; it is overwritten on both branches.
            return inputType;
        }
        /// <summary>
        /// Creates a navigation type to use with dynamic types callable from the regular rt2 services
        /// </summary>
        public static Type CreateType(Type inputType, string typeName, ILoggingService logger, string loggingLevel)
        {
            // Wraps the plain overload so a failure is logged rather than thrown.
            try
            {
                inputType = CreateType(inputType, typeName);
            }
            catch (Exception ce)
            {
                // When creation throws, inputType keeps the caller's value, so the caller gets
                // back the type it passed in rather than an exception.
                logger.LogException(ce, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "CreateType", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 68);
            }
            return inputType;
        }

        public static EntityList<Bundle> GetBundles(PersistenceManager persistenceManager, QueryStrategy queryStrategy, EntityServices.Services.LoggingService logger, ExCoreInfo exCoreInfo, bool includeInactive)
        {
            // Created before the try so that a failed query returns an empty list, not null.
            EntityList<Bundle> bundles = new EntityList<Bundle>();
            try
            {
                // create query
                RdbQuery poQuery = new RdbQuery(typeof(Bundle));
                // With includeInactive false, only rows whose Inactive column is false are
                // returned; with true, no clause is added and every bundle is read.
                if (!includeInactive)
                {
                    poQuery.AddClause(BundleDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                }
                // If GetEntities throws, the catch below logs it and the empty list from above is
                // returned.
                bundles = PmUtilities.GetEntities<Bundle>(persistenceManager, poQuery, queryStrategy);

            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, false, "GetBundles", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 90);
            }
            return bundles;
        }

        public static EntityList<viewBundleFullDetail> GetViewBundleFullDetail(PersistenceManager persistenceManager, QueryStrategy queryStrategy, EntityServices.Services.LoggingService logger, ExCoreInfo exCoreInfo, bool includeInactive)
        {
            // Same pattern as GetBundles, applied to the full-detail view; on failure the caller
            // gets an empty list.
            EntityList<viewBundleFullDetail> vBundleFullDetail = new EntityList<viewBundleFullDetail>();
            try
            {
                // create query
                RdbQuery poQuery = new RdbQuery(typeof(viewBundleFullDetail));
                // The inactive filter is added only when inactive rows are excluded; otherwise the
                // view is read unfiltered.
                if (!includeInactive)
                {
                    poQuery.AddClause(viewBundleFullDetailDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                }
                vBundleFullDetail = PmUtilities.GetEntities<viewBundleFullDetail>(persistenceManager, poQuery, queryStrategy);

            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, false, "GetViewBundleFullDetail", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 110);
            }
            return vBundleFullDetail;
        }

        public static CustomerInfoConfiguration GetCustomerInfoConfiguration(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long companyCode, EntityServices.Services.LoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Returns the first configuration row for the company, or null if there is none or the
            // query fails.
            try
            {
                // create query
                RdbQuery eq = new RdbQuery(typeof(CustomerInfoConfiguration));
                eq.AddClause(CustomerInfoConfigurationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                EntityList<CustomerInfoConfiguration> configs = PmUtilities.GetEntities<CustomerInfoConfiguration>(persistenceManager, eq, queryStrategy);
                // The null-conditional covers a null list, and FirstOrDefault gives null for an
                // empty one. If several rows share the company code, only the first in list order
                // is used.
                return configs?.FirstOrDefault();

            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, false, "GetCustomerInfoConfiguration", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 127);
            }
            // Reached only after an exception has been logged, because the try block returns on
            // success.
            return null;
        }

        public static SO_CustomerInfoConfig GetSOCustomerInfoConfig(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long companyCode, EntityServices.Services.LoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Mirrors GetCustomerInfoConfiguration for the SO_CustomerInfoConfig type: the first
            // match by company code, or null.
            try
            {
                // create query
                RdbQuery eq = new RdbQuery(typeof(SO_CustomerInfoConfig));
                eq.AddClause(SO_CustomerInfoConfigDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                EntityList<SO_CustomerInfoConfig> configs = PmUtilities.GetEntities<SO_CustomerInfoConfig>(persistenceManager, eq, queryStrategy);
                // Gives null both for a null result list and for an empty one.
                return configs?.FirstOrDefault();

            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, false, "GetSOCustomerInfoConfig", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 146);
            }
            return null;
        }

        public static EntityList<Category> GetCategoriesByDept(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long deptCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Starts as an empty list, so a failure inside the service call still returns an empty
            // list.
            EntityList<Category> categories = new EntityList<Category>();
            try
            {
                // The CategoryService is disposed at the end of the using block, after
                // ToEntityList has run the query.
                using (EntityServices.Services.CategoryService categoryService = new EntityServices.Services.CategoryService())
                {
                    RdbQuery invQuery = new RdbQuery(typeof(Category));
                    // Unlike GetBundles, this method always excludes inactive categories; the
                    // caller has no option to include them.
                    invQuery.AddClause(CategoryDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, deptCode);
                    invQuery.AddClause(CategoryDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    // The logging level for the service call comes from exCoreInfo, so the caller
                    // does not pass it separately.
                    categories = categoryService.ToEntityList(persistenceManager, logger, invQuery, queryStrategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, false, "GetCategoriesByDept", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 168);
            }
            return categories;
        }

        public static EntityList<viewShopifyVariant> GetRTShopifyVariantsProductIds(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, IEnumerable<long> shopifyProductIds, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Unlike the list methods above, this one returns null on failure, so callers must
            // tell a failed query (null) apart from no matches.
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewShopifyVariant));
                // Matches any of the given Shopify product ids with a single In clause; the list
                // is passed whole, without batching.
                query.AddClause(viewShopifyVariantDataRow.ShopifyProductIdEntityColumn, EntityQueryOp.In, shopifyProductIds);
                query.AddClause(viewShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                return PmUtilities.GetEntities<viewShopifyVariant>(persistenceManager, query, queryStrategy);
            }
            catch (Exception ce)
            {
                // This call passes true as the third argument, where GetBundles and the
                // configuration lookups pass false.
                logger.LogException(ce, exCoreInfo, true, "GetRTShopifyVariantsProductIds", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 187);
            }
            return null;
        }

        public static EntityList<CustomerPriceBook> GetCustomerPriceBooksById(PersistenceManager persistenceManager, List<long> ids, ExCoreInfo exCoreInfo)
        {
            // Failures are logged through the shared LoggingService.Instance because no logger is
            // passed in. The list starts empty, so a failure returns an empty list.
            EntityList<CustomerPriceBook> cpbs = new EntityList<CustomerPriceBook>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(CustomerPriceBook));
                query.AddClause(CustomerPriceBookDataRow.IdEntityColumn, EntityQueryOp.In, ids);
                // get data
                cpbs.AddRange(persistenceManager.GetEntities<CustomerPriceBook>(query));
            }
            catch (Exception ce)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ce, exCoreInfo, false, "GetCustomerPriceBooksById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 204);
            }
            return cpbs;
        }

        public static ShopifyLocation GetRTShopifyLocationById(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long id, ILoggingService logger, string loggingLevel)
        {
            // Returns the single location whose ShopifyLocationId column equals id, or null once
            // an exception has been logged.
            try
            {
                // create query
                RdbQuery eq = new RdbQuery(typeof(ShopifyLocation));
                eq.AddClause(ShopifyLocationDataRow.ShopifyLocationIdEntityColumn, EntityQueryOp.EQ, id);
                // GetEntity returns a single entity rather than a list.
                return persistenceManager.GetEntity<ShopifyLocation>(eq, queryStrategy);
            }
            catch (Exception ce)
            {
                logger.LogException(ce, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetRTShopifyLocationById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 222);
            }
            return null;
        }

        /// <summary>
        /// No try block, so query exceptions reach the caller.
        /// </summary>
        public static ShopifyLocation GetRTShopifyLocationByIdAndStore(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, long id)
        {
            RdbQuery query = new RdbQuery(typeof(ShopifyLocation));
            query.AddClause(ShopifyLocationDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
            // The id parameter is matched against the RTInvGroupId column, not against the Shopify
            // location id, so this method finds a store's location by inventory group.
            query.AddClause(ShopifyLocationDataRow.RTInvGroupIdEntityColumn, EntityQueryOp.EQ, id);
            EntityList<ShopifyLocation> slc = PmUtilities.GetEntities<ShopifyLocation>(persistenceManager, query, queryStrategy);
            // When several rows match, the first in list order is taken; no rows gives null.
            return slc?.FirstOrDefault();
        }

        /// <summary>
        /// This overload logs errors and returns null on failure. The overload below takes no
        /// logger and lets exceptions propagate.
        /// </summary>
        public static EntityList<ShopifyLocation> GetRTShopifyLocationsByStoreId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // create query
                RdbQuery eq = new RdbQuery(typeof(ShopifyLocation));
                eq.AddClause(ShopifyLocationDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                return PmUtilities.GetEntities<ShopifyLocation>(persistenceManager, eq, queryStrategy);
            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, true, "GetRTShopifyLocationsByStoreId", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 252);
            }
            return null;
        }

        public static EntityList<ShopifyLocation> GetRTShopifyLocationsByStoreId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId)
        {
            // Same query as the logging overload, but with no try block, so any exception goes
            // straight to the caller.
            RdbQuery query = new RdbQuery(typeof(ShopifyLocation));
            query.AddClause(ShopifyLocationDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
            return PmUtilities.GetEntities<ShopifyLocation>(persistenceManager, query, queryStrategy);
        }

        public static EntityList<ShopifyStore> GetShopifyStoresByAdminId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long adminId, ILoggingService logger, string loggingLevel)
        {
            // Returns all stores linked to the admin account, or null if the query throws.
            try
            {
                // create query
                RdbQuery eq = new RdbQuery(typeof(ShopifyStore));
                // The ShopifyAdminAccount column is compared with adminId.
                eq.AddClause(ShopifyStoreDataRow.ShopifyAdminAccountEntityColumn, EntityQueryOp.EQ, adminId);
                return PmUtilities.GetEntities<ShopifyStore>(persistenceManager, eq, queryStrategy);
            }
            catch (Exception ce)
            {
                logger.LogException(ce, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetShopifyStoresByAdminId", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 278);
            }
            return null;
        }

        public static EntityList<viewWebQtyPushRequest_Shopify> GetShopifyPushRequests(PersistenceManager pm, QueryStrategy queryStrategy, long id)
        {
            // Selects the store's push requests that are not yet processed; rows already flagged
            // as processed are left out.
            RdbQuery invPushRequestQ = new RdbQuery(typeof(viewWebQtyPushRequest_Shopify));
            invPushRequestQ.AddClause(viewWebQtyPushRequest_ShopifyDataRow.RTStoreIdEntityColumn, EntityQueryOp.EQ, id);
            invPushRequestQ.AddClause(viewWebQtyPushRequest_ShopifyDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, false);
            return PmUtilities.GetEntities<viewWebQtyPushRequest_Shopify>(pm, invPushRequestQ, queryStrategy);
        }

        public static EntityList<ShopifyVariant> GetShopifyVariantByProductIds(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, List<long> productIds)
        {
            EntityList<ShopifyVariant> variants = new EntityList<ShopifyVariant>();
            // Product ids are sent in chunks of at most 100, so each query's In clause stays
            // bounded no matter how long the input list is.
            const int QUERY_IN_LIMIT = 100;
            // Example: 250 ids give i = 0, 100 and 200, which makes batches of 100, 100 and 50 and
            // three queries. An empty list runs no query and returns an empty list, while a null
            // list throws when Count is read.
            for (int i = 0; i < productIds.Count; i += QUERY_IN_LIMIT)
            {
                List<long> batch = productIds.Skip(i).Take(QUERY_IN_LIMIT).ToList();

                RdbQuery invQuery = new RdbQuery(typeof(ShopifyVariant));
                invQuery.AddClause(ShopifyVariantDataRow.RTProductFKIdEntityColumn, EntityQueryOp.In, batch);
                invQuery.AddClause(ShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                // Each batch's results are appended in order. A variant can appear only once
                // because each product id falls in exactly one batch, unless the input itself
                // holds duplicate ids.
                variants.AddRange(PmUtilities.GetEntities<ShopifyVariant>(persistenceManager, invQuery, queryStrategy));
            }
            return variants;
        }

        public static ShopifyProduct GetShopifyProductByGID(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, string gid)
        {
            string id = gid.Split('/')?.LastOrDefault();
            // If the last segment does not parse as a long, no query is run and null is returned.
            if (long.TryParse(id, out long exid))
            {
                RdbQuery query = new RdbQuery(typeof(ShopifyProduct));
                query.AddClause(ShopifyProductDataRow.ShopifyProductIdEntityColumn, EntityQueryOp.EQ, exid);
                // The store clause scopes the match, so the same Shopify product id under another
                // store is not returned.
                query.AddClause(ShopifyProductDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                return persistenceManager.GetEntity<ShopifyProduct>(query, queryStrategy);
            }
            return null;
        }

        public static ShopifyVariant GetShopifyVariantByGID(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, string gid)
        {
            // Same parsing as GetShopifyProductByGID, here giving the variant id.
            string id = gid.Split('/')?.LastOrDefault();
            // A non-numeric tail returns null without querying.
            if (long.TryParse(id, out long vid))
            {
                RdbQuery query = new RdbQuery(typeof(ShopifyVariant));
                query.AddClause(ShopifyVariantDataRow.ShopifyVariantIdEntityColumn, EntityQueryOp.EQ, vid);
                query.AddClause(ShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                return persistenceManager.GetEntity<ShopifyVariant>(query, queryStrategy);
            }
            return null;
        }

        public static EntityList<ShopifyVariant> GetShopifyVariantsByStoreId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Starts empty and is only added to, so a failure returns an empty list rather than
            // null.
            EntityList<ShopifyVariant> svc = new EntityList<ShopifyVariant>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(ShopifyVariant));
                query.AddClause(ShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                // Results are copied into the local list, which stays empty if GetEntities throws
                // before returning.
                svc.AddRange(PmUtilities.GetEntities<ShopifyVariant>(persistenceManager, query, queryStrategy));
            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, true, "GetShopifyVariantsByStoreId", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 349);
            }
            return svc;
        }

        public static EntityList<ShopifyVariant> GetShopifyVariantsByStoreAndProductIds(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, List<long> productIds, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Same pattern as GetShopifyVariantsByStoreId, with a second clause that narrows the
            // results to the given products.
            EntityList<ShopifyVariant> svc = new EntityList<ShopifyVariant>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(ShopifyVariant));
                query.AddClause(ShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                // All product ids go into one In clause. GetShopifyVariantByProductIds splits them
                // into batches of 100 instead.
                query.AddClause(ShopifyVariantDataRow.RTProductFKIdEntityColumn, EntityQueryOp.In, productIds);
                svc.AddRange(PmUtilities.GetEntities<ShopifyVariant>(persistenceManager, query, queryStrategy));
            }
            catch (Exception ce)
            {
                logger.LogException(ce, exCoreInfo, true, "GetShopifyVariantsByStoreAndProductIds", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 369);
            }
            return svc;
        }

        public static long GetNextTransferRun(PersistenceManager pm, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // 1001 is returned when the query fails, returns no rows, or yields no value that
            // parses.
            long nextRunNumber = 1001;
            try
            {
                // create query
                string transferNumberSql = string.Format(TransferNumber_SqlScript, TransferNumber_KeyGenType.TRANSFER.ToString(), exCoreInfo.CompanyCode);
                // Resolves the dynamic row type for the sequence query. If CreateType fails, it
                // logs the error and hands back typeof(int), which is then passed to the query.
                Type t = CreateType(typeof(int), "CompanyWideSequenceNumType");
                // A passthrough query sends the formatted SQL as written and shapes each returned
                // row as the dynamic type t.
                IEntityQuery eQuery = new PassthruRdbQuery(t, transferNumberSql);
                IList<DynamicEntity> nextNumberlist = pm.GetEntities<DynamicEntity>(eQuery);

                if (nextNumberlist != null)
                {
                    if (nextNumberlist.Count > 0)
                    {
                        // Every row is visited and a later parsable value overwrites an earlier
                        // one, so with several rows the last one that parses wins.
                        foreach (DynamicEntity item in nextNumberlist)
                        {
                            // Reads the first column of the row. A row with a null or empty
                            // ItemArray gives null and leaves nextRunNumber unchanged.
                            object seqValue = item.ItemArray?.Any() ?? false ? item.ItemArray.FirstOrDefault() : null;
                            if (seqValue != null)
                            {
                                // The value is converted through ToString, so numeric columns of
                                // any integer type parse. A non-numeric value is skipped silently.
                                if (long.TryParse(seqValue.ToString(), out long seqValueid)) nextRunNumber = seqValueid;
                            }
                        }
                    }
                }

            }
            catch (Exception ce)
            {
                // Logged through the shared LoggingService.Instance, because this method takes no
                // logger parameter.
                Services.LoggingService.Instance.LogException(ce, exCoreInfo, true, "GetNextTransferRun", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 402);
            }

            return nextRunNumber;
        }

        /// <summary>
        /// Looks up variants by Shopify variant id within one store, using one unbatched In clause.
        /// There is no try block, so exceptions reach the caller.
        /// </summary>
        public static EntityList<ShopifyVariant> GetShopifyVariantByShopifyVariantByIds(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, List<long> variantIds)
        {
            RdbQuery invQuery = new RdbQuery(typeof(ShopifyVariant));
            invQuery.AddClause(ShopifyVariantDataRow.ShopifyVariantIdEntityColumn, EntityQueryOp.In, variantIds);
            invQuery.AddClause(ShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
            return PmUtilities.GetEntities<ShopifyVariant>(persistenceManager, invQuery, queryStrategy);
        }
    }

}
