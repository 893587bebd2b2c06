/*
 * Reads rows of the viewProductMinMax view through a PersistenceManager passed in by the caller,
 * and keeps no state. SearchBy narrows the view by Sku and SkuExtended, while the two list methods
 * run queries built by the caller. GetById always returns null. Errors in the other methods are
 * logged and turned into an empty list.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;

using IdeaBlade.Persistence;

using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using System;

namespace EntityServices.Services
{
    public class viewProductMinMaxService : IPersistenceService<viewProductMinMax>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Asks the manager for the view's entities with only the strategy and no RdbQuery, so
        /// companyCode plays no part in the result. A disconnected manager skips the call and
        /// returns the empty list without logging.
        /// </summary>
        public EntityList<viewProductMinMax> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    return manager.GetEntities<viewProductMinMax>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductMinMaxService.cs", 42);
            }

            return new EntityList<viewProductMinMax>();
        }

        /// <summary>
        /// Every call returns null whatever the manager's state, so nothing is logged either.
        /// </summary>
        public viewProductMinMax GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewProductMinMax> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductMinMax> list = new EntityList<viewProductMinMax>();

            if (!(manager.IsConnected))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // Only a viewProductMinMaxSearchDTO is searched; null or any other type returns
                // the empty list.
                if (searchParams is DTO.viewProductMinMaxSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewProductMinMax));
                        var dto = searchParams as DTO.viewProductMinMaxSearchDTO;
                        // A blank or whitespace Sku or SkuExtended adds no clause, so a DTO with
                        // both blank queries the whole view. With both set, a row must match each
                        // of them exactly.
                        if (!string.IsNullOrWhiteSpace(dto.Sku))
                        {
                            query.AddClause(viewProductMinMaxDataRow.SkuEntityColumn, EntityQueryOp.EQ, dto.Sku);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.SkuExtended))
                        {
                            query.AddClause(viewProductMinMaxDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, dto.SkuExtended);
                        }
                        // Reads through the manager directly rather than through PmUtilities,
                        // unlike ToEntityList below.
                        return manager.GetEntities<viewProductMinMax>(query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch covers building the query and the read, and the outer
                        // one covers the type test; both fall through to the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductMinMaxService.cs", 81);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductMinMaxService.cs", 87);
            }

            return list;
        }

        public EntityList<viewProductMinMax> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so that a failed read still returns a list rather than null; no
            // connection check is made here.
            EntityList<viewProductMinMax> eList = new EntityList<viewProductMinMax>();

            try
            {
                eList = PmUtilities.GetEntities<viewProductMinMax>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductMinMaxService.cs", 110);
            }

            return eList;
        }

        public EntityList<viewProductMinMax> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductMinMax> eList = new EntityList<viewProductMinMax>();

            try
            {
                // Passes int.MaxValue as the last argument to GetPages; the page size and overlap
                // come from the caller's PagedRdbQuery.
                eList = PmUtilities.GetPages<viewProductMinMax>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityListPaged", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductMinMaxService.cs", 125);
            }

            return eList;
        }
    }
}
