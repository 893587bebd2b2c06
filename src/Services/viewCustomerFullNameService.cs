/*
 * Provides read access to viewCustomerFullNames rows through an IdeaBlade PersistenceManager. It
 * can fetch one customer by code, list customers limited to one company, or run plain or paged
 * queries that the caller supplies. Each method tests PmUtilities.IsConnected before using the
 * manager; if the check fails it logs an info message and returns null or an empty list.
 * Exceptions during querying are logged and turned into those same results, so callers should
 * treat null or empty as possibly meaning an error.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Microsoft.SqlServer.Server;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Windows.Forms;

namespace EntityServices.Services
{
    public class viewCustomerFullNameService : IPersistenceService<viewCustomerFullNames>
    {
        /// <summary>
        /// Id is matched to the CustomerCode column with a single equality clause. The result is
        /// whatever GetEntity returns for it under the given strategy, or null on disconnection or
        /// exception.
        /// </summary>
        public viewCustomerFullNames GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var q = new RdbQuery(typeof(viewCustomerFullNames));
                q.AddClause(viewCustomerFullNamesDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewCustomerFullNames>(q, strategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewCustomerFullNames> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged by every path that does not reach a successful query.
            EntityList<viewCustomerFullNames> eList = new EntityList<viewCustomerFullNames>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Only a viewCustomerFullNameSearchDTO is understood; anything else returns the
                // empty list without logging.
                if (searchParams is DTO.viewCustomerFullNameSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(viewCustomerFullNames));
                        var x = searchParams as viewCustomerFullNameSearchDTO;
                        // CompanyCode must be positive to filter. A value of 12 restricts the
                        // result to rows whose CompanyCode is 12, while 0 leaves the query with no
                        // clauses.
                        if (x.CompanyCode > 0)
                        {
                            q.AddClause(viewCustomerFullNamesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, x.CompanyCode);
                        }

                        return PmUtilities.GetEntities<viewCustomerFullNames>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logs the error, then falls through to the shared empty-list return.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return eList;
        }

        public EntityList<viewCustomerFullNames> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCustomerFullNames> eList = new EntityList<viewCustomerFullNames>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Runs the caller's query as given, adding nothing.
                return PmUtilities.GetEntities<viewCustomerFullNames>(manager, query, strategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return eList;
        }

        public EntityList<viewCustomerFullNames> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCustomerFullNames> eList = new EntityList<viewCustomerFullNames>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Paging is handled by PmUtilities.GetPages, which is given int.MaxValue as its
                // last argument.
                return PmUtilities.GetPages<viewCustomerFullNames>(manager, query, strategy, int.MaxValue);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return eList;
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
