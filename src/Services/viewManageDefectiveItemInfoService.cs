/*
 * Reads rows of viewManageDefectiveItemInfo through a PersistenceManager that the caller passes in
 * on every call, so the service keeps no state and Dispose has nothing to release. Each method
 * first asks PmUtilities.IsConnected about the manager. When that is false, it logs and returns
 * null or an empty list instead of querying. Lookups build an RdbQuery whose clauses are ANDed and
 * hand it to the manager or to PmUtilities. Any exception becomes a log entry plus the same null
 * or empty result, so callers cannot tell a failure from no match.
 */
namespace EntityServices.Services
{
    using EntityServices.DTO;
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using System;

    public class viewManageDefectiveItemInfoService : IPersistenceService<viewManageDefectiveItemInfo>
    {
        /// <summary>
        /// Empty because the manager and logger belong to the caller and arrive per call; nothing
        /// is opened here.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Builds a single equality clause on the Id column and returns what manager.GetEntity
        /// gives back. Null comes back both when the manager is disconnected and when building or
        /// running the query throws.
        /// </summary>
        public viewManageDefectiveItemInfo GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewManageDefectiveItemInfo));
                query.AddClause(viewManageDefectiveItemInfoDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewManageDefectiveItemInfo>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewManageDefectiveItemInfo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before any check so that every early exit and every caught exception returns
            // a non-null, empty list.
            var entityList = new EntityList<viewManageDefectiveItemInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Any other DTO type, or a null searchParams, skips querying altogether and falls
                // through to the empty list.
                if (searchParams is viewManageDefectiveItemInfoSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewManageDefectiveItemInfo));
                        var dto = searchParams as viewManageDefectiveItemInfoSearchDTO;

                        // Each filter is added only when set: numeric ids must be above zero, and
                        // strings must not be null or whitespace. For example, ProductId 5 with a
                        // Sku of two spaces yields the single clause ProductId = 5. A DTO with
                        // nothing set adds no clause, so the query runs unfiltered.
                        if (dto.ProductId > 0) query.AddClause(viewManageDefectiveItemInfoDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                        if (dto.InvGroupId > 0) query.AddClause(viewManageDefectiveItemInfoDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        // String filters use EQ, an exact equality, so a partial Sku or
                        // Description value matches nothing.
                        if (!string.IsNullOrWhiteSpace(dto.Sku)) query.AddClause(viewManageDefectiveItemInfoDataRow.SkuEntityColumn, EntityQueryOp.EQ, dto.Sku);
                        if (!string.IsNullOrWhiteSpace(dto.SkuExtended)) query.AddClause(viewManageDefectiveItemInfoDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, dto.SkuExtended);
                        if (!string.IsNullOrWhiteSpace(dto.Description)) query.AddClause(viewManageDefectiveItemInfoDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, dto.Description);
                        if (!string.IsNullOrWhiteSpace(dto.Size1)) query.AddClause(viewManageDefectiveItemInfoDataRow.Size1EntityColumn, EntityQueryOp.EQ, dto.Size1);
                        if (!string.IsNullOrWhiteSpace(dto.Size2)) query.AddClause(viewManageDefectiveItemInfoDataRow.Size2EntityColumn, EntityQueryOp.EQ, dto.Size2);
                        if (!string.IsNullOrWhiteSpace(dto.Color)) query.AddClause(viewManageDefectiveItemInfoDataRow.ColorEntityColumn, EntityQueryOp.EQ, dto.Color);
                        if (!string.IsNullOrWhiteSpace(dto.PrimaryVendor)) query.AddClause(viewManageDefectiveItemInfoDataRow.PrimaryVendorEntityColumn, EntityQueryOp.EQ, dto.PrimaryVendor);
                        // PrimaryVendor and PrimaryVendorId are separate ANDed clauses, so when
                        // both are set a row must match both.
                        if (dto.PrimaryVendorId > 0) query.AddClause(viewManageDefectiveItemInfoDataRow.PrimaryVendorIdEntityColumn, EntityQueryOp.EQ, dto.PrimaryVendorId);

                        return PmUtilities.GetEntities<viewManageDefectiveItemInfo>(manager, query, strategy);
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

            return entityList;
        }

        /// <summary>
        /// Runs an RdbQuery built by the caller through PmUtilities.GetEntities without adding
        /// clauses of its own. A disconnected manager and a caught exception both yield an empty
        /// list.
        /// </summary>
        public EntityList<viewManageDefectiveItemInfo> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewManageDefectiveItemInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<viewManageDefectiveItemInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Paged variant that forwards the caller's PagedRdbQuery to PmUtilities.GetPages with
        /// int.MaxValue as the final argument. It returns an empty list on disconnect or exception.
        /// </summary>
        public EntityList<viewManageDefectiveItemInfo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewManageDefectiveItemInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetPages<viewManageDefectiveItemInfo>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
    }
}
