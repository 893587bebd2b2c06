/*
 * Reads rows of the viewProductSkuExtendedList view through an IdeaBlade PersistenceManager.
 * GetById and SearchBy build their RdbQuery objects themselves, while ToEntityList and
 * ToEntityListPaged run queries the caller has already built. Search results are fetched through
 * PmUtilities page by page, with the page size taken from the search DTO. The listing methods log
 * failures and answer with an empty list, and no state is kept between calls.
 */
namespace EntityServices.Services
{
    #region Using
    using EntityServices.DTO;
    using EntityServices.Utilities;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using RT2_5.Models.Interfaces;
    using System;
    #endregion Using

    public class viewProductSkuExtendedListService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewProductSkuExtendedList>, System.IDisposable
    {
        #region Methods
        /// <summary>
        /// No fields or resources are held, so there is nothing to release; the method only
        /// satisfies IDisposable.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Filters on the Id column and returns whatever manager.GetEntity yields. There is no
        /// connection check or exception handling, so errors propagate to the caller.
        /// </summary>
        public RT2_5.Models.viewProductSkuExtendedList GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductSkuExtendedList));

            query.AddClause(RT2_5.Models.viewProductSkuExtendedListDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);

            return manager.GetEntity<RT2_5.Models.viewProductSkuExtendedList>(query, strategy);
        }

        public EntityList<RT2_5.Models.viewProductSkuExtendedList> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check, so every early exit, including the
            // not-connected one, returns this empty list.
            EntityList<RT2_5.Models.viewProductSkuExtendedList> entities = new EntityList<RT2_5.Models.viewProductSkuExtendedList>();
            // Reads manager.IsConnected directly, not PmUtilities.IsConnected as ToEntityListPaged
            // does.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // A null or differently typed searchParams skips the search and yields the empty
                // list without logging.
                if (searchParams is viewProductSkuExtendedListSearchDTO)
                {
                    try
                    {
                        viewProductSkuExtendedListSearchDTO dto = searchParams as viewProductSkuExtendedListSearchDTO;

                        IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductSkuExtendedList));
                        // The DTO's ProductId is compared with the view's Id column. Zero or
                        // negative means no id filter.
                        if (dto.ProductId > 0)
                        {
                            query.AddClause(RT2_5.Models.viewProductSkuExtendedListDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.ProductId);
                        }
                        // Only a null Inactive is ignored; false adds an Inactive = false clause.
                        if (dto.Inactive.HasValue)
                        {
                            query.AddClause(RT2_5.Models.viewProductSkuExtendedListDataRow.InactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Inactive);
                        }
                        // Whitespace-only strings count as unset, but set values are matched
                        // exactly and untrimmed, so "AB-1 " would not match "AB-1". Example: Sku
                        // "AB-1", SkuExtended "  " and Inactive false add Inactive = false and Sku
                        // = "AB-1".
                        if (!String.IsNullOrWhiteSpace(dto.Sku))
                        {
                            query.AddClause(RT2_5.Models.viewProductSkuExtendedListDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Sku);
                        }
                        if (!String.IsNullOrWhiteSpace(dto.SkuExtended))
                        {
                            query.AddClause(RT2_5.Models.viewProductSkuExtendedListDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.SkuExtended);
                        }

                        // Wraps the filtered query for paging, using the DTO's PageSize and with
                        // PagesShouldOverlap turned off.
                        PagedRdbQuery pagedQuery = new PagedRdbQuery(query)
                        {
                            PageSize = dto.PageSize,
                            PagesShouldOverlap = false
                        };

                        // The fetched pages are added to the list created at the top, which is
                        // returned at once. Int32.MaxValue is the same last argument that
                        // ToEntityListPaged passes.
                        entities.AddRange(EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewProductSkuExtendedList>(manager, pagedQuery, strategy, Int32.MaxValue));
                        return entities;
                    }
                    catch (Exception ex)
                    {
                        // Errors while building or running the search are logged here; control
                        // then falls through to the final return of the list.
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex2)
            {
                // Only exceptions that escape the inner handler reach this one.
                logger.LogException(ex2, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return entities;
        }

        /// <summary>
        /// Does no connection check. Both paths assign entities, so the method returns either the
        /// query result or, after logging a failure, a new empty list.
        /// </summary>
        public EntityList<RT2_5.Models.viewProductSkuExtendedList> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<RT2_5.Models.viewProductSkuExtendedList> entities;
            try
            {
                entities = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductSkuExtendedList>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
                entities = new EntityList<RT2_5.Models.viewProductSkuExtendedList>();
            }
            return entities;
        }

        /// <summary>
        /// Runs the caller's PagedRdbQuery as is, so page size and overlap are whatever the caller
        /// set. When the manager is not connected or the query fails, the empty list made at the
        /// start is returned.
        /// </summary>
        public EntityList<RT2_5.Models.viewProductSkuExtendedList> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<RT2_5.Models.viewProductSkuExtendedList> entities = new EntityList<RT2_5.Models.viewProductSkuExtendedList>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                return EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewProductSkuExtendedList>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return entities;
        }
        #endregion Methods
    }
}
