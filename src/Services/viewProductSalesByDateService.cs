/*
 * Reads rows of the viewProductSalesByDate view through an IdeaBlade PersistenceManager, either
 * from a search DTO, from a query the caller built, or from a paged query. Each query method
 * checks the manager's connection first, and when it is down or the lookup raises an exception it
 * logs and hands back an empty EntityList. SearchBy turns the DTO fields into RdbQuery clauses
 * before calling PmUtilities.GetEntities, while ToEntityList and ToEntityListPaged pass the
 * caller's query straight through. GetById always returns null.
 */
using System;
using RT2_5.Models.Interfaces;
using RT2_5.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public partial class viewProductSalesByDateService : IPersistenceService<viewProductSalesByDate>
    {
        #region Interface Implementation

        public void Dispose()
        {
            // Currently no unmanaged resource to dispose.
        }

        /// <summary>
        /// Anything other than a viewProductSalesByDateSearchDTO yields the empty list with nothing
        /// logged, so callers cannot tell a wrong DTO type from a search with no matches.
        /// </summary>
        public EntityList<viewProductSalesByDate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductSalesByDate> retVal = new EntityList<viewProductSalesByDate>();

            // Reads IsConnected on the manager directly, where the other two query methods go
            // through PmUtilities.IsConnected.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                if (searchParams is viewProductSalesByDateSearchDTO)
                {
                    try
                    {
                        viewProductSalesByDateSearchDTO parameter = (viewProductSalesByDateSearchDTO)searchParams;

                        // Query case 1: all by company code
                        RdbQuery query = new RdbQuery(typeof(viewProductSalesByDate));
                        // The company code clause is added on every search, even when CompanyCode
                        // is null or empty.
                        query.AddClause(viewProductSalesByDate.CompanyCodeEntityColumn, EntityQueryOp.EQ, parameter.CompanyCode);

                        // Query case 2: by InvGroupId along with company code
                        if (parameter.InvGroupId > 0)
                        {
                            // Zero or a negative InvGroupId counts as unset, so no group filter is
                            // added.
                            query.AddClause(viewProductSalesByDate.InvGroupIdEntityColumn, EntityQueryOp.EQ, parameter.InvGroupId);
                        }
                        // Query case 3: sales on or after the start date
                        if (parameter.StartDate !=  null)
                        {
                            // Both date bounds compare against the EndDate column, so giving
                            // StartDate and EndDate keeps rows whose EndDate falls in that
                            // inclusive range, and giving only StartDate keeps rows ending on or
                            // after it.
                            query.AddClause(viewProductSalesByDate.EndDateEntityColumn, EntityQueryOp.GE, parameter.StartDate);
                        }
                        // Query case 4: sales on or before the end date
                        if (parameter.EndDate != null)
                        {
                            query.AddClause(viewProductSalesByDate.EndDateEntityColumn, EntityQueryOp.LE, parameter.EndDate);
                        }
                        // Query case 5: multiple InvGroupIds
                        if (parameter.InvGroupIds?.Count > 0)
                        {
                            // A null list compares false against zero through the
                            // null-conditional, so it is skipped; this clause can sit beside the
                            // single InvGroupId clause above, and both are then applied.
                            query.AddClause(viewProductSalesByDate.InvGroupIdEntityColumn, EntityQueryOp.In, parameter.InvGroupIds);
                        }


                        return PmUtilities.GetEntities<viewProductSalesByDate>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // After this catch, control falls through to return the empty retVal.
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }

            return retVal;
        }

        #endregion

        public viewProductSalesByDate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewProductSalesByDate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductSalesByDate>();
            }
            // An exception from the query is logged below and the method then returns a new empty
            // list.
            try
            {
                return PmUtilities.GetEntities<viewProductSalesByDate>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductSalesByDate>();
        }

        public EntityList<viewProductSalesByDate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductSalesByDate>();
            }
            try
            {
                // Paging comes from PmUtilities.GetPages, driven by the PagedRdbQuery the caller
                // supplies.
                return PmUtilities.GetPages<viewProductSalesByDate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductSalesByDate>();
        }
    }
}
