/*
 * Serves viewProductOrderedByDate rows from a PersistenceManager: a company-wide list narrowed by
 * a viewProductOrderedByDateSearchDTO, plus the rows of a caller-built plain or paged query. The
 * search and list methods check the connection first and turn exceptions into a log entry and an
 * empty list. GetById does no work and always returns null, so rows of this view can only be
 * reached through SearchBy or a caller-built query.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.ConstrainedExecution;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewProductOrderedByDateService : IPersistenceService<viewProductOrderedByDate>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Always filters on CompanyCode, so a value of 0 is matched literally. InvGroupId counts
        /// only when it is above 0, and StartDate and EndDate bound OrderDate inclusively when
        /// present.
        /// </summary>
        public EntityList<viewProductOrderedByDate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductOrderedByDate> returnValue = new EntityList<viewProductOrderedByDate>();

            // A disconnected manager yields an empty list with an info log, before the type of
            // searchParams is even checked.
            if(!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                // A null or differently typed searchParams skips the query and returns the empty
                // list.
                if(searchParams is viewProductOrderedByDateSearchDTO)
                {
                    try
                    {
                        var search = searchParams as viewProductOrderedByDateSearchDTO;
                        var query = new RdbQuery(typeof(viewProductOrderedByDate));
                        query.AddClause(viewProductOrderedByDate.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);

                        if(search.InvGroupId > 0)
                        {
                            query.AddClause(viewProductOrderedByDate.InvGroupIdEntityColumn, EntityQueryOp.EQ, search.InvGroupId);
                        }

                        // For example, with StartDate set and EndDate null, only the GE clause is
                        // added, giving every order from StartDate onward for that company.
                        if(search.StartDate.HasValue)
                        {
                            query.AddClause(viewProductOrderedByDate.OrderDateEntityColumn, EntityQueryOp.GE, search.StartDate);
                        }

                        if(search.EndDate.HasValue)
                        {
                            query.AddClause(viewProductOrderedByDate.OrderDateEntityColumn, EntityQueryOp.LE, search.EndDate);
                        }

                        return PmUtilities.GetEntities<viewProductOrderedByDate>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Query failures are logged and fall through to the empty list below.
                        logger.LogException(ex, "", "", "", loggingLevel);                        
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return returnValue;
        }

        /// <summary>
        /// Ignores every argument, including the manager and logger, and logs nothing.
        /// </summary>
        public viewProductOrderedByDate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a query built by the caller without adding clauses; a lost connection or a throw
        /// both return a fresh empty list.
        /// </summary>
        public EntityList<viewProductOrderedByDate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductOrderedByDate>();
            }
            try
            {
                return PmUtilities.GetEntities<viewProductOrderedByDate>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductOrderedByDate>();
        }

        /// <summary>
        /// Paged form: passes the PagedRdbQuery to PmUtilities.GetPages, with the same empty-list
        /// fallbacks.
        /// </summary>
        public EntityList<viewProductOrderedByDate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductOrderedByDate>();
            }
            try
            {
                return PmUtilities.GetPages<viewProductOrderedByDate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductOrderedByDate>();
        }
    }
}
