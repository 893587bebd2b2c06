/*
 * Reads rows of the viewSuggestedOrder view in three ways: by Id, by filters from a
 * viewSuggestedOrderSearchDTO, or by a caller-built query, which also has a paged variant. The Id
 * lookup calls manager.GetEntity directly, and list reads go through PmUtilities.GetEntities or
 * PmUtilities.GetPages. Each method checks the connection first with PmUtilities.IsConnected.
 * Disconnection and caught exceptions are logged, and the method returns null for a single row or
 * an empty list for list methods.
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
    /// <summary>
    /// The class holds no fields, so Dispose has nothing to release.
    /// </summary>
    public class viewSuggestedOrderService : IPersistenceService<viewSuggestedOrder>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches Id against IdEntityColumn. Null is returned both when disconnected and after a
        /// caught exception, so callers cannot tell these cases apart from the result alone.
        /// </summary>
        public viewSuggestedOrder GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    var query = new RdbQuery(typeof(viewSuggestedOrder));
                    query.AddClause(viewSuggestedOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewSuggestedOrder>(query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return null;
                }
            }
        }

        /// <summary>
        /// Each set DTO field adds one clause, and the clauses stack. A null or other-typed
        /// searchParams yields the empty retVal, and an all-unset DTO returns every row.
        /// </summary>
        public EntityList<viewSuggestedOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSuggestedOrder> retVal = new EntityList<viewSuggestedOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    if (searchParams is viewSuggestedOrderSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewSuggestedOrder));

                            var usr = (searchParams as viewSuggestedOrderSearchDTO);

                            // A zero or negative CompanyCode adds no company clause.
                            if (usr.CompanyCode > 0)
                            {
                                query.AddClause(viewSuggestedOrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, usr.CompanyCode);
                            }

                            // A null or empty StoreNames adds no clause, so it means every store
                            // rather than no store. Otherwise the In clause keeps rows whose
                            // StoreName equals any listed name. For example, a list of two names
                            // returns rows for either store.
                            if (usr.StoreNames != null && usr.StoreNames.Count > 0)
                            {
                                query.AddClause(viewSuggestedOrderDataRow.StoreNameEntityColumn, EntityQueryOp.In, usr.StoreNames);
                            }

                            // When ExcludeInactive is true, rows with Inactive set are dropped.
                            // When it is false, both active and inactive rows are returned.
                            if (usr.ExcludeInactive)
                            {
                                query.AddClause(viewSuggestedOrderDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            }

                            // Returns from inside the try, so retVal is reached only for a
                            // non-matching searchParams type or after a logged exception.
                            return PmUtilities.GetEntities<viewSuggestedOrder>(manager, query, strategy, 1);
                        }
                        catch (Exception e)
                        {
                            logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Runs the caller's query unchanged through PmUtilities.GetEntities, and logs and returns
        /// an empty list on failure.
        /// </summary>
        public EntityList<viewSuggestedOrder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSuggestedOrder> retVal = new EntityList<viewSuggestedOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    return PmUtilities.GetEntities<viewSuggestedOrder>(manager, query, strategy, 1);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Passes the caller's paged query to PmUtilities.GetPages with Int32.MaxValue as its last
        /// argument, the same call as the other paged methods here. Returns an empty list on
        /// disconnection or a caught exception.
        /// </summary>
        public EntityList<viewSuggestedOrder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSuggestedOrder> retVal = new EntityList<viewSuggestedOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    return PmUtilities.GetPages<viewSuggestedOrder>(manager, query, strategy, Int32.MaxValue);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                    return retVal;
                }
            }
        }
    }
}
