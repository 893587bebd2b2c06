/*
 * Reads rows of the viewVendorProductCounts view through an IdeaBlade PersistenceManager, as the
 * IPersistenceService for that type. Each query method first calls PmUtilities.IsConnected. When
 * that returns false, the method logs an info message and returns null or an empty list without
 * querying. Otherwise it runs its query under the caller's QueryStrategy. Exceptions are caught
 * and sent to ILoggingService.LogException at the given level, after which the method returns null
 * or an empty EntityList. SearchBy offers only an exclude-inactive filter, while ToEntityList and
 * ToEntityListPaged run queries the caller builds.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewVendorProductCountsService : IPersistenceService<viewVendorProductCounts>
    {
        /// <summary>
        /// Matches Id against the VendorId column, so Id is a vendor id. Returns null when the
        /// connection check fails or the query throws.
        /// </summary>
        public viewVendorProductCounts GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The logger and logging level go to the connection check as well as to the message
            // below.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewVendorProductCounts));
                query.AddClause(viewVendorProductCounts.VendorIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewVendorProductCounts>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Returns directly from the catch, so a failed query gives null rather than
                // falling through.
                return null;
            }
        }

        /// <summary>
        /// Accepts only a viewVendorProductCountsSearchDTO. Any other type, or null, skips the
        /// query and returns the empty list created below, so the caller always gets a non-null
        /// list.
        /// </summary>
        public EntityList<viewVendorProductCounts> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewVendorProductCounts> list = new EntityList<viewVendorProductCounts>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {

                if (searchParams is viewVendorProductCountsSearchDTO)
                {
                    try
                    {
                        // The query starts with no clauses, and the only one that can be added is
                        // the inactive filter.
                        RdbQuery query = new RdbQuery(typeof(viewVendorProductCounts));
                        viewVendorProductCountsSearchDTO sObj = (viewVendorProductCountsSearchDTO)searchParams;
                        // Apply exclude filter for inactive vendors
                        if (sObj.ExcludeInactive)
                        {
                            // Keeps only rows whose Inactive is false. When ExcludeInactive is
                            // false, no clause is added and every row is returned, inactive
                            // vendors included.
                            query.AddClause(viewVendorProductCounts.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }

                        return PmUtilities.GetEntities<viewVendorProductCounts>(manager, query, strategy);
                    }
                    catch (Exception up)
                    {
                        logger.LogException(up, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached when the DTO type does not match or when a query exception has been logged.
            return list;
        }

        /// <summary>
        /// Runs a caller-built query after the same connection check. The list is replaced only
        /// when GetEntities returns, so an exception leaves it empty.
        /// </summary>
        public EntityList<viewVendorProductCounts> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewVendorProductCounts> list = new EntityList<viewVendorProductCounts>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                list = PmUtilities.GetEntities<viewVendorProductCounts>(manager, query, strategy);

                return list;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Works like ToEntityList, but calls PmUtilities.GetPages with a PagedRdbQuery, so paging
        /// is carried by the query object.
        /// </summary>
        public EntityList<viewVendorProductCounts> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewVendorProductCounts> list = new EntityList<viewVendorProductCounts>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                list = PmUtilities.GetPages<viewVendorProductCounts>(manager, query, strategy);

                return list;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Nothing to release, since the class holds no fields.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
