/*
 * Reads viewApi2Cart_AutoMapVariant rows through an IdeaBlade PersistenceManager: by id, by
 * company plus a list of web variant ids, by a search DTO, or by a caller-built query, whole or
 * paged. The variant-id lookup feeds its list to a private helper in fixed-size batches and
 * appends each batch's results into one list. Every public method, and the helper, first runs the
 * PmUtilities connection check and answers a failed check with null or an empty list. Exceptions
 * during querying are logged and give the same fallback, so an empty result can mean either no
 * match or a failure.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewApi2Cart_AutoMapVariantService: IPersistenceService<viewApi2Cart_AutoMapVariant>, IDisposable
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release; the empty body satisfies
        /// IDisposable so callers can wrap the service in a using block.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Builds a single equality clause on the Id column and lets the manager return the
        /// matching entity under the given strategy. A failed connection check or any exception
        /// yields null.
        /// </summary>
        public viewApi2Cart_AutoMapVariant GetById(PersistenceManager manager, long Id, ILoggingService logger
            , QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewApi2Cart_AutoMapVariant));
                    query.AddClause(viewApi2Cart_AutoMapVariantDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewApi2Cart_AutoMapVariant>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Looks up mappings for one company by web variant id, splitting the ids into batches of
        /// 20 so that each IN clause stays short. The caller's list is left unchanged.
        /// </summary>
        public EntityList<viewApi2Cart_AutoMapVariant> GetByWebVariantIdList(PersistenceManager manager, long companyCode, List<string> variantIdList, ILoggingService logger
            , QueryStrategy strategy, string loggingLevel)
        {
            // Accumulates results across batches. If a later batch throws, this same list is
            // returned still holding whatever earlier batches added.
            EntityList<viewApi2Cart_AutoMapVariant> entities = new EntityList<viewApi2Cart_AutoMapVariant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // architecture implements stackoverflow generated "IN" instruction for 257+ variants
                // https://stackoverflow.com/questions/2249249/how-many-values-are-too-many-for-an-sql-in-statement

                int skip = 20;
                // The copy matters because RemoveRange below shrinks the list being batched;
                // without it the caller's list would be cut down to its final batch. A null list
                // makes ToList throw, which is caught and logged, giving an empty result.
                variantIdList = variantIdList.ToList();
                // The loop runs only while more than one batch remains. With 45 ids it sends ids 1
                // to 20, then 21 to 40, leaving 5 for the call after the loop. With exactly 20 ids
                // the loop never runs, and the single final call sends all 20.
                while (variantIdList.Count > skip)
                {
                    List<string> subList = variantIdList.Take(skip).ToList();
                    // Removing the sent batch from the front keeps the next Take starting at the
                    // first unsent id.
                    variantIdList.RemoveRange(0, skip);

                    entities.AddRange(GetByWebVariantIdList_retrieve(manager, companyCode, subList, logger, strategy, loggingLevel));
                }
                // Sends whatever is left: from one to 20 ids, or none if the incoming list was
                // empty.
                entities.AddRange(GetByWebVariantIdList_retrieve(manager, companyCode, variantIdList, logger, strategy, loggingLevel));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
        /// <summary>
        /// Fetches one batch, meaning rows for the company whose web variant id is in the given
        /// list. The connection check repeats for each batch, so if it fails partway through, the
        /// remaining batches add nothing and the caller gets only the rows from earlier batches.
        /// </summary>
        private EntityList<viewApi2Cart_AutoMapVariant> GetByWebVariantIdList_retrieve(PersistenceManager manager, long companyCode, List<string> variantIdList, ILoggingService logger
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewApi2Cart_AutoMapVariant> entities = new EntityList<viewApi2Cart_AutoMapVariant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewApi2Cart_AutoMapVariant));
                query.AddClause(viewApi2Cart_AutoMapVariantDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                // The In operator takes the whole list as its operand; the caller keeps each list
                // to at most 20 ids.
                query.AddClause(viewApi2Cart_AutoMapVariantDataRow.WebVariantIdEntityColumn, EntityQueryOp.In, variantIdList);
                return PmUtilities.GetEntities<viewApi2Cart_AutoMapVariant>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Each DTO filter is applied only when set: numeric ids when positive, WebProductId when
        /// it holds more than whitespace. Any other searchParams type, including null, returns the
        /// empty list without running a query.
        /// </summary>
        public EntityList<viewApi2Cart_AutoMapVariant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewApi2Cart_AutoMapVariant> entities = new EntityList<viewApi2Cart_AutoMapVariant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                if (searchParams is viewApi2Cart_AutoMapVariantSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewApi2Cart_AutoMapVariant));
                        viewApi2Cart_AutoMapVariantSearchDTO search = searchParams as viewApi2Cart_AutoMapVariantSearchDTO;


                        if (search.CompanyCode > 0)
                        {
                            query.AddClause(viewApi2Cart_AutoMapVariantDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }
                        if(search.ProductId > 0)
                        {
                            query.AddClause(viewApi2Cart_AutoMapVariantDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, search.ProductId);
                        }
                        // Example: a WebProductId made only of spaces adds no clause, while a
                        // value such as "A1" is compared for equality as given, without trimming.
                        if(!string.IsNullOrWhiteSpace(search.WebProductId))
                        {
                            query.AddClause(viewApi2Cart_AutoMapVariantDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, search.WebProductId);
                        }

                        return PmUtilities.GetEntities<viewApi2Cart_AutoMapVariant>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Returned after a logged exception, or when searchParams is not a
            // viewApi2Cart_AutoMapVariantSearchDTO.
            return entities;
        }

        /// <summary>
        /// Runs a caller-built query unchanged. Nothing checks that it targets
        /// viewApi2Cart_AutoMapVariant, so it must be built for that type.
        /// </summary>
        public EntityList<viewApi2Cart_AutoMapVariant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewApi2Cart_AutoMapVariant> entities = new EntityList<viewApi2Cart_AutoMapVariant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetEntities<viewApi2Cart_AutoMapVariant>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: the PagedRdbQuery goes to PmUtilities.GetPages with
        /// Int32.MaxValue as its last argument, and the same empty-list fallbacks apply.
        /// </summary>
        public EntityList<viewApi2Cart_AutoMapVariant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewApi2Cart_AutoMapVariant> entities = new EntityList<viewApi2Cart_AutoMapVariant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetPages<viewApi2Cart_AutoMapVariant>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
    }
}
