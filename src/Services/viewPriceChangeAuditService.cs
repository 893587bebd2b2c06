/*
 * Serves viewPriceChangeAudit rows from a PersistenceManager: one row by Id, a filtered list from
 * a viewPriceChangeAuditSearchDTO, and the rows of a caller-built plain or paged query. Each
 * method checks the connection first, logging "not connected" and returning null or an empty list
 * if it is down. It then runs its query inside a try whose catch logs the exception and returns
 * the same fallback. SearchBy checks manager.IsConnected directly, while the other three go
 * through PmUtilities.IsConnected. No fields are kept, so calls share nothing but the manager
 * passed in.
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
    public class viewPriceChangeAuditService : IPersistenceService<viewPriceChangeAudit>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null when the manager is disconnected or the lookup throws; otherwise it returns
        /// what manager.GetEntity gives for a match on Id, so callers need a null check.
        /// </summary>
        public viewPriceChangeAudit GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewPriceChangeAudit));
                query.AddClause(viewPriceChangeAudit.IdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<viewPriceChangeAudit>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Always filters by company, and by inventory group and a CreateDate window only when
        /// those fields are set. The clauses combine, so every one of them must hold for a row to
        /// be returned.
        /// </summary>
        public EntityList<viewPriceChangeAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPriceChangeAudit> returnValue = new EntityList<viewPriceChangeAudit>();

            if(!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                if(searchParams is viewPriceChangeAuditSearchDTO)
                {
                    try
                    {
                        var search = searchParams as viewPriceChangeAuditSearchDTO;
                        var query = new RdbQuery(typeof(viewPriceChangeAudit));
                        // CompanyCode has no greater-than-zero guard, so a DTO left at 0 restricts
                        // the search to rows whose company code is 0 rather than removing the
                        // filter.
                        query.AddClause(viewPriceChangeAudit.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);

                        // An InvGroupId of 0 or below leaves the inventory group unfiltered.
                        if(search.InvGroupId > 0)
                        {
                            query.AddClause(viewPriceChangeAudit.InvGroupIdEntityColumn, EntityQueryOp.EQ, search.InvGroupId);
                        }

                        // Both date bounds are inclusive on CreateDate. With only EndDate set, the
                        // search returns everything created up to that point, and a StartDate
                        // after EndDate matches nothing.
                        if(search.StartDate.HasValue)
                        {
                            query.AddClause(viewPriceChangeAudit.CreateDateEntityColumn, EntityQueryOp.GE, search.StartDate);
                        }

                        if(search.EndDate.HasValue)
                        {
                            query.AddClause(viewPriceChangeAudit.CreateDateEntityColumn, EntityQueryOp.LE, search.EndDate);
                        }

                        return PmUtilities.GetEntities<viewPriceChangeAudit>(manager, query, strategy);                   
                    }
                    catch (Exception ex)
                    {
                        // Logged failures fall through to the empty returnValue below.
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
        /// Returns the rows of a query built elsewhere without adding clauses; the same empty list
        /// serves both the not-connected case and the failure case.
        /// </summary>
        public EntityList<viewPriceChangeAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnValue = new EntityList<viewPriceChangeAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                return PmUtilities.GetEntities<viewPriceChangeAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);                
            }

            return returnValue;
        }

        /// <summary>
        /// Same pattern as ToEntityList, but passes the PagedRdbQuery to PmUtilities.GetPages
        /// instead of GetEntities.
        /// </summary>
        public EntityList<viewPriceChangeAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnValue = new EntityList<viewPriceChangeAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                return PmUtilities.GetPages<viewPriceChangeAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);                
            }

            return returnValue;
        }
    }
}
