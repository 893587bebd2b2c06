/*
 * Fetches viewCustomerReportData rows through an IdeaBlade PersistenceManager. It can return one
 * customer by code, a list that can be limited to customers with store credit above zero, or the
 * result of a plain or paged query built by the caller. Every method first checks
 * PmUtilities.IsConnected; when the manager is not connected it logs an info message and returns
 * null or an empty list. Query exceptions are logged and swallowed, leaving the same null or empty
 * results.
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
    public class viewCustomerReportDataService : IPersistenceService<viewCustomerReportData>
    {
        /// <summary>
        /// Looks the row up by CustomerCode with one equality clause. Both the disconnected case
        /// and an exception return null.
        /// </summary>
        public viewCustomerReportData GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var q = new RdbQuery(typeof(viewCustomerReportData));
                q.AddClause(viewCustomerReportDataDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewCustomerReportData>(q, strategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewCustomerReportData> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so that every early exit returns the same empty,
            // non-null list.
            EntityList<viewCustomerReportData> eList = new EntityList<viewCustomerReportData>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // A search DTO of another type, or null, produces the empty list.
                if (searchParams is viewCustomerReportDataSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(viewCustomerReportData));
                        var x = searchParams as viewCustomerReportDataSearchDTO;

                        // When set, the flag adds StoreCredit > 0.00m, a strict test: a customer
                        // with 0.00 credit is excluded, one with 0.01 is kept, and negative
                        // balances are dropped too. When the flag is false, no clause is added.
                        if(x.PositiveStoreCreditOnly)
                        {
                            q.AddClause(viewCustomerReportDataDataRow.StoreCreditEntityColumn, EntityQueryOp.GT, 0.00m);
                        }
                        
                        return PmUtilities.GetEntities<viewCustomerReportData>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logged failures fall through to the empty-list return below.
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

        public EntityList<viewCustomerReportData> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCustomerReportData> eList = new EntityList<viewCustomerReportData>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Executes the supplied query without changes.
                return PmUtilities.GetEntities<viewCustomerReportData>(manager, query, strategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return eList;
        }

        public EntityList<viewCustomerReportData> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCustomerReportData> eList = new EntityList<viewCustomerReportData>();

            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                // Delegates paging to PmUtilities.GetPages, with int.MaxValue as the final
                // argument.
                return PmUtilities.GetPages<viewCustomerReportData>(manager, query, strategy, int.MaxValue);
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
