/*
 * Reads the viewCustomerByStore view through a caller-supplied PersistenceManager in three ways: a
 * single row looked up by customer code, a filtered search built from a
 * viewCustomerByStoreSearchDTO, or a plain or paged RdbQuery built by the caller. Every method
 * checks the connection first and returns null or an empty EntityList when it is down. Query
 * exceptions are logged and swallowed, which leaves the same null or empty result.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;

namespace EntityServices.Services
{
    public class viewCustomerByStoreService : IPersistenceService<viewCustomerByStore>
    {
        public void Dispose()
        {
        }
        public viewCustomerByStore GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCustomerByStore));
                // The Id argument is matched against CustomerCode rather than an Id column, so
                // callers pass a customer code here.
                query.AddClause(viewCustomerByStoreDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, Id);
                viewCustomerByStore viewCustomerByStore = manager.GetEntity<viewCustomerByStore>(query, strategy);

                return viewCustomerByStore;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }
        public EntityList<viewCustomerByStore> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so that every exit path returns a non-null list.
            EntityList<viewCustomerByStore> entityList = new EntityList<viewCustomerByStore>();
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // A null parameter or a DTO of another type skips the query and returns the empty
                // list, with nothing logged.
                if(searchParams is viewCustomerByStoreSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewCustomerByStore));

                        viewCustomerByStoreSearchDTO p = (viewCustomerByStoreSearchDTO)searchParams;

                        // The company and inventory group filters are applied only for values
                        // above zero; zero means no restriction on that column.
                        if(p.CompanyCode > 0)
                        {
                            query.AddClause(viewCustomerByStoreDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, p.CompanyCode);
                            
                        }

                        if (p.InvGroupId > 0)
                        {
                            query.AddClause(viewCustomerByStoreDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, p.InvGroupId);

                        }

                        // A set LastSaleDate keeps customers whose last sale falls on or after
                        // that date (GE), so the boundary date itself is included.
                        if (p.LastSaleDate != null)
                        {
                            query.AddClause(viewCustomerByStoreDataRow.LastSaleDateEntityColumn, EntityQueryOp.GE, p.LastSaleDate);

                        }

                        // Keeps only rows whose StoreCredit is strictly above the decimal zero 0m,
                        // so a zero balance is excluded. Leaving the flag off applies no credit
                        // filter at all.
                        if (p.PositiveStoreCreditOnly)
                        {
                            query.AddClause(viewCustomerByStoreDataRow.StoreCreditEntityColumn, EntityQueryOp.GT, 0m);

                        }


						// If no filter is set, the query carries no clauses and returns every row
						// of the view.
						return PmUtilities.GetEntities<viewCustomerByStore>(manager, query, strategy);
                    }
                    catch(Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;
        }

        /// <summary>
		/// Retrieve the entities for the provided query.
		/// </summary>
		public EntityList<viewCustomerByStore> ToEntityList(PersistenceManager manager, ILoggingService logger,
                                               RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            // Returned unchanged, still empty, when the manager is not connected or GetEntities
            // throws.
            EntityList<viewCustomerByStore> entityList = new EntityList<viewCustomerByStore>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<viewCustomerByStore>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entityList;
        }

        /// <summary>
		/// Loop through the provided query for paged results.
		/// </summary>
		public EntityList<viewCustomerByStore> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
                                               PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<viewCustomerByStore> entityList = new EntityList<viewCustomerByStore>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Paging comes from the caller's PagedRdbQuery, and int.MaxValue is passed as the
                // final GetPages argument.
                entityList = PmUtilities.GetPages<viewCustomerByStore>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entityList;
        }
    }
}
