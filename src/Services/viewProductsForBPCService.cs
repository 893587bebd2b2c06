/*
 * Reads rows of the viewProductsForBPC entity through a PersistenceManager the caller passes in.
 * GetByCompanyCode, GetById, GetById_NoQueue and SearchBy each build an RdbQuery for that type.
 * ToEntityList and ToEntityListPaged run a query the caller built. List queries go through
 * PmUtilities, and single-row lookups go straight to manager.GetEntity, always with the caller's
 * QueryStrategy. The class keeps no state, and each query method logs exceptions and returns an
 * empty list or null instead of throwing.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// All inputs arrive as method arguments, so the same instance can be reused with different
    /// managers.
    /// </summary>
    public class viewProductsForBPCService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewProductsForBPC>
    {
        /// <summary>
        /// The class holds no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every row whose CompanyCode equals companyCode. When the manager is not
        /// connected, it returns an empty list without any log entry, unlike SearchBy, which logs
        /// an info message.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> GetByCompanyCode(IdeaBlade.Persistence.PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> result;
            try
            {
                // The connection is read straight from manager.IsConnected rather than through
                // PmUtilities.IsConnected.
                if (manager.IsConnected)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductsForBPC));
                    queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, companyCode);
                    result = PmUtilities.GetEntities<RT2_5.Models.viewProductsForBPC>(manager, queryBuilder, strategy);
                }
                else
                {
                    result = new EntityList<RT2_5.Models.viewProductsForBPC>();
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // On failure the caller gets an empty list rather than an exception.
                result = new EntityList<RT2_5.Models.viewProductsForBPC>();
            }
            return result;
        }

        /// <summary>
        /// Matches the Id column and loads a single entity through manager.GetEntity rather than
        /// PmUtilities. No connection check is made. Exceptions are logged and turned into null.
        /// </summary>
        public RT2_5.Models.viewProductsForBPC GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {

            RT2_5.Models.viewProductsForBPC result;
            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductsForBPC));
                queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);



                result = manager.GetEntity<RT2_5.Models.viewProductsForBPC>(queryBuilder, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);

                result = null;
            }
            return result;
        }
        /// <summary>
        /// The body matches GetById: an Id equality query run through manager.GetEntity, with
        /// exceptions logged and null returned.
        /// </summary>
        public RT2_5.Models.viewProductsForBPC GetById_NoQueue(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {

            RT2_5.Models.viewProductsForBPC result;
            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductsForBPC));
                queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);


                result = manager.GetEntity<RT2_5.Models.viewProductsForBPC>(queryBuilder, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Checks manager.IsConnected before anything else. When the manager is not connected, it
        /// logs an info message and returns the empty list. A searchParams of any other type, or
        /// null, also returns the empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> result = new EntityList<RT2_5.Models.viewProductsForBPC>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is EntityServices.DTO.viewProductsForBPCSearchDTO)
                {
                    // The inner catch handles failures while building or running the query, so the
                    // exception is logged once and the result stays empty. The outer catch covers
                    // the rest of the block.
                    try
                    {
                        IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductsForBPC));
                        EntityServices.DTO.viewProductsForBPCSearchDTO input = searchParams as EntityServices.DTO.viewProductsForBPCSearchDTO;

                        // Sku, SkuExtended and PrimaryVendor use exact matches. Description,
                        // Size1, Size2 and Color use Contains, so a Color of "BL" matches any
                        // colour value with "BL" anywhere in it.
                        if (!string.IsNullOrWhiteSpace(input.Sku))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Sku);
                        }
                        if (!string.IsNullOrWhiteSpace(input.SkuExtended))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.SkuExtended);
                        }
                        // Description can only be searched by substring; the DTO offers no
                        // exact-match field for it.
                        if (!string.IsNullOrWhiteSpace(input.DescriptionContains))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.DescriptionEntityColumn, IdeaBlade.Persistence.EntityQueryOp.Contains, input.DescriptionContains);
                        }
                        if (!string.IsNullOrWhiteSpace(input.Size1))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.Size1EntityColumn, IdeaBlade.Persistence.EntityQueryOp.Contains, input.Size1);
                        }
                        if (!string.IsNullOrWhiteSpace(input.Size2))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.Size2EntityColumn, IdeaBlade.Persistence.EntityQueryOp.Contains, input.Size2);
                        }
                        if (!string.IsNullOrWhiteSpace(input.Color))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.ColorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.Contains, input.Color);
                        }
                        if (!string.IsNullOrWhiteSpace(input.PrimaryVendor))
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForBPCDataRow.PrimaryVendorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.PrimaryVendor);
                        }

                        // With no field set, the query has no clauses and runs unfiltered.
                        result = PmUtilities.GetEntities<RT2_5.Models.viewProductsForBPC>(manager, queryBuilder, strategy);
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
            return result;
        }

        /// <summary>
        /// Runs the caller's query with no connection check first. Failures are logged and give an
        /// empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> result = new EntityList<RT2_5.Models.viewProductsForBPC>();
            try
            {
                result = PmUtilities.GetEntities<RT2_5.Models.viewProductsForBPC>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }
        /// <summary>
        /// Pages the caller's PagedRdbQuery through PmUtilities.GetPages, with int.MaxValue as the
        /// last argument. No connection check comes first, and a failure leaves the empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForBPC> result = new EntityList<RT2_5.Models.viewProductsForBPC>();
            try
            {
                result = PmUtilities.GetPages<RT2_5.Models.viewProductsForBPC>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }
    }
}
