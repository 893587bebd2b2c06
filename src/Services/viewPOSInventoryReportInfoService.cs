/*
 * Reads rows of the viewPOSInventoryReportInfo view through an IdeaBlade PersistenceManager:
 * lookup by product id, a filtered search, and whole or paged runs of queries the caller builds.
 * Each method builds or receives an RdbQuery and hands it to PmUtilities, passing the caller's
 * manager and query strategy straight through. The class keeps no state, so one instance can serve
 * any number of calls in any order. The search and list methods log failures and return an empty
 * list instead of throwing.
 */
namespace EntityServices.Services
{
    #region Using
    using EntityServices.Utilities;
    using RT2_5.Models;
    using System;
    using System.Linq;
    #endregion Using

    public class viewPOSInventoryReportInfoService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewPOSInventoryReportInfo>, System.IDisposable
    {
        #region Methods
        /// <summary>
        /// No fields or resources are held, so disposal has nothing to release; the method exists
        /// to satisfy IDisposable.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Although the parameter is named Id, its value is matched against the ProductId column,
        /// and only the first matching row is kept. There is no connection check and no try/catch
        /// here, so query exceptions reach the caller.
        /// </summary>
        public RT2_5.Models.viewPOSInventoryReportInfo GetById(IdeaBlade.Persistence.PersistenceManager manager, Int64 Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPOSInventoryReportInfo));
            query.AddClause(RT2_5.Models.viewPOSInventoryReportInfoDataRow.ProductIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);
            var entity = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPOSInventoryReportInfo>(manager, query, strategy);

            // The null test turns a null list from GetEntities into a null result instead of a
            // NullReferenceException; FirstOrDefault also gives null when no row matched.
            return entity != null ? entity.FirstOrDefault() : null;
        }

        /// <summary>
        /// Starting from an empty list means a null, wrong-type or failing search still returns a
        /// list, never null.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPOSInventoryReportInfo> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPOSInventoryReportInfo> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPOSInventoryReportInfo>();

            try
            {
                // Any other DTO type, or a null searchParams, skips the query entirely, and the
                // empty list comes back without a log entry.
                if (searchParams is EntityServices.DTO.viewPOSInventoryReportInfoSearchDTO)
                {
                    EntityServices.DTO.viewPOSInventoryReportInfoSearchDTO dto = searchParams as EntityServices.DTO.viewPOSInventoryReportInfoSearchDTO;

                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPOSInventoryReportInfo));

                    // Zero or negative ids mean no filter. Example: ProductId 0, InvGroupId 7 and
                    // IsOrderable null add a single InvGroupId = 7 clause. With all three unset,
                    // the query runs with no clause at all.
                    if (dto.ProductId > 0)
                    {
                        query.AddClause(RT2_5.Models.viewPOSInventoryReportInfoDataRow.ProductIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.ProductId);
                    }
                    if (dto.InvGroupId > 0)
                    {
                        query.AddClause(RT2_5.Models.viewPOSInventoryReportInfoDataRow.InvGroupIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.InvGroupId);
                    }
                    // Only null is ignored; an IsOrderable of false is a real filter that adds
                    // IsOrderable = false.
                    if (dto.IsOrderable.HasValue)
                    {
                        query.AddClause(RT2_5.Models.viewPOSInventoryReportInfoDataRow.IsOrderableEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.IsOrderable);
                    }

                    entities = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPOSInventoryReportInfo>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a caller cannot tell a failed query
                // from one that matched no rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entities;
        }

        /// <summary>
        /// Runs a caller-built query unchanged and does not check the connection first, unlike
        /// ToEntityListPaged.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPOSInventoryReportInfo> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPOSInventoryReportInfo> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPOSInventoryReportInfo>();

            try
            {
                entities = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPOSInventoryReportInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entities;
        }
        #endregion Methods

        /// <summary>
        /// Returns a fresh empty list when the manager is not connected or when paging throws.
        /// GetPages is called here without the Int32.MaxValue argument that the
        /// viewProductSkuExtendedList and viewQtyAdjust paged methods pass.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<viewPOSInventoryReportInfo> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new IdeaBlade.Persistence.EntityList<viewPOSInventoryReportInfo>();
            }
            try
            {
                return PmUtilities.GetPages<viewPOSInventoryReportInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new IdeaBlade.Persistence.EntityList<viewPOSInventoryReportInfo>();
        }
    }
}
