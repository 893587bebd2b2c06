/*
 * Reads the viewCustomerAddress view through a caller-supplied PersistenceManager in four ways: by
 * Id, by a list of customer codes within one company, by a viewCustomerAddressSearchDTO, or
 * through a caller-built plain or paged RdbQuery. The customer-code lookup splits the list into
 * batches of at most 50 and merges each batch's rows into one EntityList, which keeps each In
 * clause small. The search retries once when an exception escapes its inner handler. Failures are
 * logged and swallowed, so callers get null or an empty list rather than an exception.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class viewCustomerAddressService : IPersistenceService<viewCustomerAddress>
    {
        public void Dispose()
        {
        }
        /// <summary>
        /// Null is returned both when the manager is not connected and when the query throws, so
        /// the result alone cannot tell the two apart.
        /// </summary>
        public viewCustomerAddress GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The inner catch logs query failures. The outer catch only handles an exception
                // that escapes the inner handler, such as one thrown while logging.
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewCustomerAddress));
                    query.AddClause(viewCustomerAddressDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    viewCustomerAddress viewCustomerAddress = manager.GetEntity<viewCustomerAddress>(query, strategy);

                    return viewCustomerAddress;
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }

        /// <summary>
        /// Removes processed codes from a copy of idList as it goes, so the caller's list is left
        /// unchanged. A null list throws inside the try; the error is logged and an empty result is
        /// returned.
        /// </summary>
        public EntityList<viewCustomerAddress> GetByCustomerCodeList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // Unlike the other methods here, this one does no connection check, and it logs
            // through the ExCoreInfo overload rather than a logging level.
            var entityList = new EntityList<viewCustomerAddress>();

            try
            {
                idList = idList.ToList();
                // The test is strictly greater than 50, so for a non-empty input the leftover of 1
                // to 50 codes always goes through the final call. Example: 120 codes run as
                // batches of 50 and 50 in the loop, then 20 after it. Exactly 100 codes run as one
                // loop batch of 50 plus a final call of 50.
                while (idList.Count > 50)
                {
                    var smallerList = idList.Take(50).ToList();

                    // Removing the batch just taken is what moves the loop forward; without it the
                    // same first 50 codes would be queried again and again.
                    idList.RemoveRange(0, 50);

                    // The helper catches its own errors, so a failing batch adds no rows while the
                    // other batches still contribute theirs.
                    entityList.AddRange(GetByCustomerCodeList_retrieve(manager, smallerList, logger, queryStrategy, exCoreInfo));
                }

                entityList.AddRange(GetByCustomerCodeList_retrieve(manager, idList, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }


            return entityList;
        }

        private EntityList<viewCustomerAddress> GetByCustomerCodeList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewCustomerAddress> entityList = new EntityList<viewCustomerAddress>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCustomerAddress));

                // The company filter always comes from exCoreInfo.CompanyCode, without the zero
                // check that SearchBy applies.
                query.AddClause(viewCustomerAddressDataRow.CompanycodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);

                // The In clause matches any customer code in this batch, and the caller keeps each
                // batch to at most 50 codes.
                query.AddClause(viewCustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, idList);

                entityList = PmUtilities.GetEntities<viewCustomerAddress>(manager, query, queryStrategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList;
        }

        public EntityList<viewCustomerAddress> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCustomerAddress> entityList = new EntityList<viewCustomerAddress>();

            // Allows one retry. The first escaped exception drops the count from 1 to 0 and
            // restarts the loop, connection check included. A second one finds the count at 0 and
            // breaks out with the empty list.
            var retryCount = 1;
            while (true)
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return entityList;
                }

                try
                {
                    if (searchParams is viewCustomerAddressSearchDTO)
                    {
                        // Exceptions caught here are logged but not retried: control leaves this
                        // handler, reaches the break and returns the empty list.
                        try
                        {
                            RdbQuery query = new RdbQuery(typeof(viewCustomerAddress));

                            viewCustomerAddressSearchDTO p = (viewCustomerAddressSearchDTO)searchParams;

                            // Zero or negative codes add no clause. ExcludeInactive adds Inactive
                            // = false; leaving it off returns active and inactive addresses alike.
                            if (p.CompanyCode > 0)
                            {
                                query.AddClause(viewCustomerAddressDataRow.CompanycodeEntityColumn, EntityQueryOp.EQ, p.CompanyCode);
                            }
                           
                            if (p.CustomerCode > 0)
                            {
                                query.AddClause(viewCustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, p.CustomerCode);
                            }
                            
                            if (p.ExcludeInactive)
                            {
                                query.AddClause(viewCustomerAddressDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            }

                            return PmUtilities.GetEntities<viewCustomerAddress>(manager, query, strategy);
                        }
                        catch (Exception ex)
                        {
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);

                    if (retryCount > 0)
                    {
                        retryCount--;
                        continue;
                    }
                }
                // Reached after a null or non-DTO parameter, a failure caught by the inner
                // handler, or a retry that has already been used.
                break;
            }

            return entityList;
        }

        /// <summary>
        /// Retrieve the entities for the provided query.
        /// </summary>
        public EntityList<viewCustomerAddress> ToEntityList(PersistenceManager manager, ILoggingService logger,
                                               RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            // Stays empty when the manager is not connected or when GetEntities throws.
            EntityList<viewCustomerAddress> entityList = new EntityList<viewCustomerAddress>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<viewCustomerAddress>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entityList;
        }

        /// <summary>
        /// Loop through the provided query for paged results.
        /// </summary>
        public EntityList<viewCustomerAddress> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
                                               PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<viewCustomerAddress> entityList = new EntityList<viewCustomerAddress>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The caller's PagedRdbQuery supplies the paging, and int.MaxValue is passed as
                // the final GetPages argument.
                entityList = PmUtilities.GetPages<viewCustomerAddress>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entityList;
        }
    }
}
