/*
 * Reads viewEpsHistory rows through a PersistenceManager in three ways: by building a query from a
 * viewEpsHistorySearchDTO, by looking up one row by Id, or by running a plain or paged query the
 * caller already built. Every method first checks the connection with PmUtilities.IsConnected and
 * then hands its query to PmUtilities. Any exception is logged and replaced with an empty list or
 * null, so query failures reach callers as an empty result rather than a throw. The class keeps no
 * fields, so calls share nothing but the manager the caller passes in.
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
    public class viewEpsHistoryService : IPersistenceService<viewEpsHistory>, IDisposable
    {
        /// <summary>
        /// Nothing to release: the class keeps no fields, and the manager passed to each call stays
        /// owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Builds a filter only from the search fields that are set, and each added clause narrows
        /// the result further, so a DTO with every field zero or null queries all viewEpsHistory
        /// rows. A searchParams of any other type, including null, returns the empty list without
        /// running a query.
        /// </summary>
        public EntityList<viewEpsHistory> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewEpsHistory> returnValue = new EntityList<viewEpsHistory>();

            // When there is no connection, the empty list comes back before any query is built,
            // and callers cannot tell it apart from a search that matched nothing.
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                if(searchParams is viewEpsHistorySearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewEpsHistory));
                        var search = searchParams as viewEpsHistorySearchDTO;

                        // A CompanyCode of zero or below means no company filter here, unlike the
                        // audit services, which always add a company clause.
                        if(search.CompanyCode > 0)
                        {
                            query.AddClause(viewEpsHistory.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }

                        // StartDate and EndDate bound TimeStamp inclusively (GE and LE). Setting
                        // only StartDate gives rows from that moment on, and a StartDate later
                        // than EndDate matches nothing.
                        if(search.StartDate.HasValue)
                        {
                            query.AddClause(viewEpsHistory.TimeStampEntityColumn, EntityQueryOp.GE, search.StartDate);
                        }

                        if(search.EndDate.HasValue)
                        {
                            query.AddClause(viewEpsHistory.TimeStampEntityColumn, EntityQueryOp.LE, search.EndDate);
                        }

                        // InvGroupId and WorkstationId follow the same rule: a value of 0 or below
                        // leaves that column unfiltered.
                        if(search.InvGroupId > 0)
                        {
                            query.AddClause(viewEpsHistory.InvGroupIdEntityColumn, EntityQueryOp.EQ, search.InvGroupId);
                        }

                        if(search.WorkstationId > 0)
                        {
                            query.AddClause(viewEpsHistory.WorkstationIdEntityColumn, EntityQueryOp.EQ, search.WorkstationId);
                        }

                        return PmUtilities.GetEntities<viewEpsHistory>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // A failure while building or running the query is logged and falls
                        // through to the empty list at the end.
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
        /// Looks up a single row by matching Id. It returns null when the manager is disconnected
        /// or the lookup throws, and otherwise returns what PmUtilities.GetEntity gives.
        /// </summary>
        public viewEpsHistory GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewEpsHistory));
                    query.AddClause(viewEpsHistoryDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewEpsHistory>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Runs the caller's query unchanged; this service adds no clauses of its own, and a lost
        /// connection or a throw both give a fresh empty list.
        /// </summary>
        public EntityList<viewEpsHistory> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewEpsHistory>();
            }
            try
            {
                return PmUtilities.GetEntities<viewEpsHistory>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewEpsHistory>();
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: the PagedRdbQuery goes to PmUtilities.GetPages, and a
        /// failure or a lost connection both give an empty list.
        /// </summary>
        public EntityList<viewEpsHistory> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewEpsHistory>();
            }
            try
            {
                return PmUtilities.GetPages<viewEpsHistory>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewEpsHistory>();
        }
    }
}
