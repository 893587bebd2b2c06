/*
 * Reads rows of the viewQtyAdjust view through an IdeaBlade PersistenceManager: by id, through a
 * search DTO, or by a query the caller has already built, either plain or paged. Each of the four
 * query methods first asks PmUtilities.IsConnected and returns early, without querying, when it
 * reports no connection. Query failures are logged and turned into null for GetById or an empty
 * list for the others, rather than passed on as exceptions. The class keeps no state between
 * calls.
 */
namespace EntityServices.Services
{
    #region Using
    using EntityServices.Utilities;
    using RT2_5.Models;
    using System;
    #endregion Using

    public class viewQtyAdjustService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewQtyAdjust>, System.IDisposable
    {
        #region Methods
        /// <summary>
        /// No fields or resources are held, so there is nothing to release; the method satisfies
        /// IDisposable.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null when not connected or after a logged exception. Otherwise it returns
        /// whatever manager.GetEntity yields for the Id filter.
        /// </summary>
        public RT2_5.Models.viewQtyAdjust GetById(IdeaBlade.Persistence.PersistenceManager manager, Int64 Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            // The not-connected branch logs at info level and returns before any query object is
            // built.
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                // The inner handler logs any failure while building or running the query, and
                // control then falls to the final return null. The outer handler only sees
                // exceptions that escape the inner one.
                try
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewQtyAdjust));

                    query.AddClause(RT2_5.Models.viewQtyAdjustDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);

                    return manager.GetEntity<RT2_5.Models.viewQtyAdjust>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                }
            }
            catch (Exception ex2)
            {
                logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }

        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            // Created first so the not-connected exit, a wrong-type DTO and any logged failure all
            // return this empty list.
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null or differently typed searchParams skips the query and returns the empty
                // list without logging.
                if (searchParams is EntityServices.DTO.viewQtyAdjustSearchDTO)
                {
                    try
                    {
                        IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewQtyAdjust));

                        EntityServices.DTO.viewQtyAdjustSearchDTO dto = searchParams as EntityServices.DTO.viewQtyAdjustSearchDTO;

                        // Id is the only filter. Example: Id 42 adds Id = 42, while Id 0 or a
                        // negative Id adds no clause, so the query runs with no clause.
                        if (dto.Id > 0)
                        {
                            query.AddClause(RT2_5.Models.viewQtyAdjustDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, dto.Id);
                        }

                        // The list from GetEntities is returned directly, not the empty list
                        // created above.
                        return EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewQtyAdjust>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex2)
            {
                logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entities;
        }

        /// <summary>
        /// Checks the connection before running the caller's query unchanged, then returns the
        /// query result directly. On failure, the empty list made at the start is returned.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                return EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewQtyAdjust>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entities;
        }

        /// <summary>
        /// Page size and overlap come from the caller's PagedRdbQuery. Int32.MaxValue is passed as
        /// the last GetPages argument, as in viewProductSkuExtendedListService.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust> entities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewQtyAdjust>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewQtyAdjust>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the empty list created at the start is returned instead.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entities;
        }
        #endregion Methods
    }
}
