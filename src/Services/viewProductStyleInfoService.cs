/*
 * Reads rows of the viewProductStyleInfo view through an IdeaBlade PersistenceManager: lookup by
 * product id, a multi-field style search, and plain or paged runs of queries the caller builds.
 * Every method routes its query through PmUtilities and passes the caller's query strategy on
 * unchanged. SearchBy turns each filled-in field of its search DTO into one equality clause, so
 * unset fields simply add nothing. The class holds no state, and the listing methods log failures
 * and hand back empty lists instead of throwing.
 */
namespace EntityServices.Services
{
    #region Using
    using EntityServices.Utilities;
    using RT2_5.Models;
    using System;
    using System.Linq;
    #endregion Using

    public class viewProductStyleInfoService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewProductStyleInfo>, System.IDisposable
    {
        #region Methods
        /// <summary>
        /// No fields or resources are held, so disposal has nothing to do beyond satisfying
        /// IDisposable.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The Id argument is matched against ProductId and only the first row is kept, or null
        /// when none match. There is no connection check or try/catch here, so errors propagate to
        /// the caller.
        /// </summary>
        public RT2_5.Models.viewProductStyleInfo GetById(IdeaBlade.Persistence.PersistenceManager manager, Int64 Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductStyleInfo));
            query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.ProductIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo> entity = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductStyleInfo>(manager, query, strategy);
            // Checking for a null list first turns a null from GetEntities into a null result
            // instead of an exception.
            return entity != null ? entity.FirstOrDefault() : null;
        }

        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            // The default empty list is what a null, wrong-type or failing search returns.
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo>();

            try
            {
                // Any other DTO type, or null, skips the search without logging and returns the
                // empty list.
                if (searchParams is EntityServices.DTO.viewProductStyleInfoSearchDTO )
                {
                    EntityServices.DTO.viewProductStyleInfoSearchDTO dto = searchParams as EntityServices.DTO.viewProductStyleInfoSearchDTO;

                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductStyleInfo));

                    // Each string filter is skipped when it is null, empty or whitespace;
                    // otherwise the untrimmed value is applied as an exact EQ match, so
                    // descriptions get no partial matching here.
                    if (!String.IsNullOrWhiteSpace(dto.Sku))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Sku);
                    }
                    // An InvGroupId of zero or below means no group filter.
                    if (dto.InvGroupId > 0)
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.InvGroupIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.InvGroupId);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.SkuExtended))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.SkuExtended);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.Description))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.DescriptionEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Description);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.Description2))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.Description2EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Description2);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.Description3))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.Description3EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Description3);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.Description4))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.Description4EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Description4);
                    }
                    // Example: Sku "T100", Size1 "M" and Color "RED", with all other strings empty
                    // and IsNonInventory null, give three clauses, on Sku, Size1 and Color.
                    if (!String.IsNullOrWhiteSpace(dto.Size1))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.Size1EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Size1);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.Size2))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.Size2EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Size2);
                    }
                    if (!String.IsNullOrWhiteSpace(dto.Color))
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.ColorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Color);
                    }
                    // Only a null IsNonInventory is ignored; false is a real filter that adds
                    // IsNonInventory = false.
                    if (dto.IsNonInventory.HasValue)
                    {
                        query.AddClause(RT2_5.Models.viewProductStyleInfoDataRow.IsNonInventoryEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.IsNonInventory);
                    }

                    // When no field is set, the query runs with no clauses at all.
                    entities = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductStyleInfo>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed: the caller gets back the empty list and cannot tell a
                // failure from a search with no hits.
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return entities;
        }

        /// <summary>
        /// Runs a caller-built query without checking the connection first, unlike
        /// ToEntityListPaged below.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductStyleInfo>();

            try
            {
                entities = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductStyleInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return entities;
        }
        #endregion Methods

        /// <summary>
        /// Checks the connection through PmUtilities, then pages with the caller's PagedRdbQuery.
        /// When not connected or on failure, it returns a new empty list instead of null.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<viewProductStyleInfo> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new IdeaBlade.Persistence.EntityList<viewProductStyleInfo>();
            }
            try
            {
                // GetPages is called here without the Int32.MaxValue last argument that the
                // viewProductSkuExtendedList and viewQtyAdjust paged methods pass.
                return PmUtilities.GetPages<viewProductStyleInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new IdeaBlade.Persistence.EntityList<viewProductStyleInfo>();
        }
    }
}
