/*
 * Reads rows of the viewVendorLookup view through an IdeaBlade PersistenceManager, as the
 * IPersistenceService for that type. Each query method builds or receives an RdbQuery and runs it
 * under the caller's QueryStrategy. Exceptions from a query are caught and passed to the caller's
 * ILoggingService at the given logging level. After that, GetById returns null and the list
 * methods return an empty EntityList. GetById and SearchBy check manager.IsConnected before
 * querying. The class keeps no state between calls.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;


namespace EntityServices.Services
{
    public class viewVendorLookupService : IPersistenceService<viewVendorLookup>
    {
        /// <summary>
        /// Returns the row whose VendorId column equals Id, so Id is a vendor id. The result is
        /// null when the manager is disconnected or the query throws.
        /// </summary>
        public viewVendorLookup GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // When disconnected, the method reports through LogInfo and returns null instead of
            // running a query.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            } else
            {
                try
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewVendorLookup));
                        // A single equality clause: Id 42 selects the row whose VendorId is 42.
                        query.AddClause(viewVendorLookup.VendorIdEntityColumn, EntityQueryOp.EQ, Id);
 
                        return manager.GetEntity<viewVendorLookup>(query, strategy);
                    }
                    catch (Exception up)
                    {
                        logger.LogException(up, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }

            // Reached only after a query exception has been logged.
            return null;
        }

        /// <summary>
        /// Builds filters only from a viewVendorLookupSearchDTO. Any other DTO type, or null (the
        /// "is" test is false for null), skips the query and returns the empty list. Because the
        /// list is created first, every exit path hands back a non-null list.
        /// </summary>
        public EntityList<viewVendorLookup> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewVendorLookup> list = new EntityList<viewVendorLookup>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                if (searchParams is viewVendorLookupSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewVendorLookup));

                        viewVendorLookupSearchDTO sObj = (viewVendorLookupSearchDTO)searchParams;

                        // An Id of zero or less adds no vendor filter. With Id 0 and Inactive
                        // null, the query has no clauses and returns the whole view.
                        if (sObj.Id > 0)
                        {
                            query.AddClause(viewVendorLookup.VendorIdEntityColumn, EntityQueryOp.EQ, sObj.Id);
                        }

                        // Inactive null means the inactive state is not filtered. When both Id and
                        // Inactive are set, both clauses are added to the same query.
                        if (sObj.Inactive != null )
                        {
                            query.AddClause(viewVendorLookup.InactiveEntityColumn, EntityQueryOp.EQ, sObj.Inactive);
                        }

                        return PmUtilities.GetEntities<viewVendorLookup>(manager, query, strategy);
                    }
                    catch (Exception up)
                    {
                        logger.LogException(up, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            } catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Runs a query the caller has already built. The list is replaced only when GetEntities
        /// returns, so an exception leaves the empty list created above.
        /// </summary>
        public EntityList<viewVendorLookup> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewVendorLookup> list = new EntityList<viewVendorLookup>();

            try
            {
                list = PmUtilities.GetEntities<viewVendorLookup>(manager, query, strategy);

                return list;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Works like ToEntityList, but calls PmUtilities.GetPages with a PagedRdbQuery, so the
        /// page selection travels with the query object.
        /// </summary>
        public EntityList<viewVendorLookup> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewVendorLookup> list = new EntityList<viewVendorLookup>();

            try
            {
                list = PmUtilities.GetPages<viewVendorLookup>(manager, query, strategy);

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
