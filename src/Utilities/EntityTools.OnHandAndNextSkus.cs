/*
 * Reads on-hand quantity rows for sets of products and inventory groups, and collects
 * next-available SKU rows from a stored-procedure service, splitting each request into batches.
 * Both methods catch and log any exception and return the rows gathered before it. A SQL template
 * for taking the next number from a per-company sequence table sits alongside them.
 */
using EntityServices.DTO;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {
        /// <summary>
        /// Every query pairs one chunk of product IDs with the whole invGroupIds list, and each
        /// chunk's rows are appended to one combined list.
        /// </summary>
        public static EntityList<viewGetOnHandQty> GetOnHandFromStoresByProductIds(PersistenceManager manager, List<long> invGroupIds, List<long> productIds, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // This value only appears in the timing log text; the chunk size actually used below
            // is 50.
            int batchSize = 100; //Has to be <= 100. Parameter restrictions in SQL.
            var result = new EntityList<viewGetOnHandQty>();

            try
            {
                // For example, 120 product IDs give chunks of 50, 50 and 20, so three queries are
                // run.
                foreach (var subset in (productIds.Batch(50))) //Anything more than 100 throws too many parameters error
                {
                    var query = new RdbQuery(typeof(viewGetOnHandQty));
                    query.AddClause(viewGetOnHandQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);
                    query.AddClause(viewGetOnHandQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, subset);

                    result.AddRange(PmUtilities.GetEntities<viewGetOnHandQty>(manager, query, strategy));
                }
            }
            catch (Exception ex)
            {
                // If one chunk fails, the loop stops and rows from earlier chunks are still
                // returned.
                logger.LogException(ex, exCoreInfo);
            }

            // Timing is logged whether or not the queries succeeded.
            logger.LogInfo(LogLineUtil.Timing($"GetOnHandFromStoresByProductIds Total Time to fetch {productIds.Count} Records at a page size of {(batchSize)}", ref watch), exCoreInfo.LoggingLevel);

            return result;
        }

        public static EntityList<procGetNextAvailableSku> GetNextAvailableSkus(PersistenceManager manager, int skusToReturn, bool increment, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var result = new EntityList<procGetNextAvailableSku>();

            try
			{
                //in EF these calls were made efficiently in a batch overloaded to maintain the previously predictable sku return behaviour
                //perform the same process client side to load sku's
                //this was done as BatchSize currently overloads TestSku and affects the return order
                int maxBatchSize = 10_000;
                // For example, 25,000 SKUs give batchCount 2 and remainder 5,000, so the batches
                // are 10,000, 10,000 and 5,000; a request for 0 SKUs runs no batches and returns
                // an empty list.
                int batchCount = Math.DivRem(skusToReturn, maxBatchSize, out int remainder);
                List<int> executionTypes = new List<int>();
                for (int i = 0; i < batchCount; i++)
                {
                    executionTypes.Add(maxBatchSize);
                }

                if (remainder > 0)
                {
                    executionTypes.Add(remainder);
                }

                // The first call gets -1; after each non-empty batch this becomes the highest
                // NextSku collected so far, with a null NextSku counted as 0, and it is passed to
                // the next call.
                long testSku = -1;
                foreach(int batchSize in executionTypes)
                {
		            // A new service is created for each batch and disposed when that batch ends.
		            using (procGetNextAvailableSkuService nextSkuService = new procGetNextAvailableSkuService())
                    {
                        procGetNextAvailableSkuSearchDTO nextSkuSearch = new procGetNextAvailableSkuSearchDTO { TestSku = testSku, BatchSize = batchSize, CompanyCode = exCoreInfo.CompanyCode, Increment = increment };
                        var items = nextSkuService.SearchBy(manager, nextSkuSearch, logger, strategy, exCoreInfo);
                        // An empty or null batch leaves testSku unchanged, so the next batch is
                        // sent with the same starting value.
                        if (items?.Count > 0)
                        {
                            result.AddRange(items);
                            testSku = result.Max(x => x.NextSku.GetValueOrDefault());
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo);
			}

            return result;
        }

        /// <summary>
        /// {0} takes the sequence name and {1} the company code. A missing row is created with
        /// NextId 1000. The script selects the current NextId and stores NextId + 1, so the first
        /// call for a new name returns 1000 and leaves 1001.
        /// </summary>
        public static string TransferNumber_SqlScript = @"DECLARE @newId bigint
         DECLARE @name varchar(50) = '{0}'
         DECLARE @group bigint = {1}
	        SELECT @newId = NextId FROM CompanySequenceNum WHERE Name = @name AND CompanyCode = @group;
	        IF @newId IS NULL
	        BEGIN
	        	--Create record for Name and Group
	        	INSERT INTO CompanySequenceNum (CompanyCode, Name, NextId)
	        	VALUES (@group, @name, 1000)
	        	SELECT @newId = NextId FROM CompanySequenceNum WHERE Name = @name AND CompanyCode = @group;
	        END
	        DECLARE @nextId bigint
	        SELECT @nextId = @newId + 1;
	        UPDATE CompanySequenceNum SET NextId = @nextId WHERE Name = @name AND CompanyCode = @group;
	        SELECT @newId;";

        /// <summary>Sequence names in CompanySequenceNum used by the next-number scripts.</summary>
        public enum TransferNumber_KeyGenType { TRANSFER }
    }
}
