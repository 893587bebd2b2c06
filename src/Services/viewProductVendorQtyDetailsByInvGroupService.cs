/*
 * Reads rows of the viewProductVendorQtyDetailsByInvGroup view through the IdeaBlade persistence
 * manager. It can filter by company code, run a query the caller built, or read paged queries, and
 * GetById always returns null. Failures are logged at the caller's loggingLevel and become empty
 * lists. SearchBy uses the search DTO only as a type check and then loads the view's rows with no
 * clauses.
 */
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewProductVendorQtyDetailsByInvGroupService : IPersistenceService<viewProductVendorQtyDetailsByInvGroup>
    {
        public void Dispose()
        {

        }

        /// <summary>
        /// Filters on the view's own CompanyCode column. When the manager is not connected, or the
        /// query throws, the method falls through to an empty list.
        /// </summary>
        public EntityList<viewProductVendorQtyDetailsByInvGroup> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductVendorQtyDetailsByInvGroup));
                    query.AddClause(viewProductVendorQtyDetailsByInvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<viewProductVendorQtyDetailsByInvGroup>(query, strategy);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductVendorQtyDetailsByInvGroup>();
        }

        public EntityList<viewProductVendorQtyDetailsByInvGroup> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorQtyDetailsByInvGroup> entities = new EntityList<viewProductVendorQtyDetailsByInvGroup>();
            // A disconnected manager is logged as info and gives an empty list before any query
            // runs.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // Only the type of the DTO is checked; none of its fields are read. Any other type
                // returns the empty list without logging.
                if (searchParams is EntityServices.DTO.viewProductVendorQtyDetailsByInvGroupSearchDTO)
                {
                    try
                    {
                        // Asks the manager for every row of this type under the given strategy. No
                        // clause is added, so rows from all companies are returned.
                        return manager.GetEntities<viewProductVendorQtyDetailsByInvGroup>(strategy);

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
            return entities;
        }

        /// <summary>
        /// Runs the caller's query as given. A failure is logged and gives an empty list.
        /// </summary>
        public EntityList<viewProductVendorQtyDetailsByInvGroup> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorQtyDetailsByInvGroup> entities = new EntityList<viewProductVendorQtyDetailsByInvGroup>();
            try
            {
                entities = PmUtilities.GetEntities<viewProductVendorQtyDetailsByInvGroup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        public viewProductVendorQtyDetailsByInvGroup GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// When PmUtilities.IsConnected reports no connection, an info message is logged and an
        /// empty list is returned. Otherwise GetPages reads the paged query, and a failure gives an
        /// empty list.
        /// </summary>
        public EntityList<viewProductVendorQtyDetailsByInvGroup> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductVendorQtyDetailsByInvGroup>();
            }
            try
            {
                return PmUtilities.GetPages<viewProductVendorQtyDetailsByInvGroup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductVendorQtyDetailsByInvGroup>();
        }
    }
}
