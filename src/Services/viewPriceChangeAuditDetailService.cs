/*
 * Reads viewPriceChangeAuditDetail rows through a PersistenceManager in several ways: all rows of
 * one company, rows matching a PriceChangeAuditSearchDTO, one row by Id, or the rows of a
 * caller-built plain or paged query. Each method builds or receives an RdbQuery and passes it to
 * PmUtilities or to the manager's own GetEntity. Any exception is logged and answered with an
 * empty list or null instead. Connection checks differ: GetByCompanyCode and SearchBy read
 * manager.IsConnected directly, and ToEntityListPaged goes through PmUtilities.IsConnected.
 * ToEntityList and GetById run their query without a check, so any failure there ends in their
 * catch blocks. No state is kept between calls.
 */
using System;
using System.Linq;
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
    public class viewPriceChangeAuditDetailService : IPersistenceService<viewPriceChangeAuditDetail>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Filters on company code alone. When the manager is not connected, it skips the query
        /// without writing a log line and returns an empty list, the same result it gives after a
        /// logged exception.
        /// </summary>
        public EntityList<viewPriceChangeAuditDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if(manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewPriceChangeAuditDetail));
                    query.AddClause(viewPriceChangeAuditDetail.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<viewPriceChangeAuditDetail>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return new EntityList<viewPriceChangeAuditDetail>();
        }

        /// <summary>
        /// CompanyCode is always added as a clause, so a DTO with CompanyCode 0 matches only rows
        /// stored with code 0. Id, ProductId and ProductIds each add a clause only when set. A
        /// searchParams that is null or of another type returns the empty list without a query.
        /// </summary>
        public EntityList<viewPriceChangeAuditDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPriceChangeAuditDetail> returnValue = new EntityList<viewPriceChangeAuditDetail>();

            if(!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                if(searchParams is PriceChangeAuditSearchDTO)
                {
                    try
                    {
                        var parameterCount = 0;
                        var search = searchParams as PriceChangeAuditSearchDTO;
                        var query = new RdbQuery(typeof(viewPriceChangeAuditDetail));
                        query.AddClause(viewPriceChangeAuditDetail.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);

                        if(search.Id > 0)
                        {
                            query.AddClause(viewPriceChangeAuditDetail.IdEntityColumn, EntityQueryOp.EQ, search.Id);
                            parameterCount++;
                        }

                        // ProductId and ProductIds both filter the ProductId column, and both must
                        // hold. For example, ProductId 5 with ProductIds {5, 7} returns only
                        // product 5, while ProductId 5 with ProductIds {7} returns nothing.
                        if (search.ProductId > 0)
                        {
                            query.AddClause(viewPriceChangeAuditDetail.ProductIdEntityColumn, EntityQueryOp.EQ, search.ProductId);
                            parameterCount++;
                        }

                        // An empty ProductIds adds no In clause. A null ProductIds makes this line
                        // throw, and the catch below turns that into an empty result.
                        if (search.ProductIds.Count() > 0)
                        {
                            query.AddClause(viewPriceChangeAuditDetail.ProductIdEntityColumn, EntityQueryOp.In, search.ProductIds);
                            parameterCount++;
                        }

                        return PmUtilities.GetEntities<viewPriceChangeAuditDetail>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from building or running the query end here and fall through
                        // to the empty list.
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
        /// Runs the caller's query as given and returns its rows, or the empty list created up
        /// front if the call throws.
        /// </summary>
        public EntityList<viewPriceChangeAuditDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnValue = new EntityList<viewPriceChangeAuditDetail>();

            try
            {
                return PmUtilities.GetEntities<viewPriceChangeAuditDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);                
            }

            return returnValue;
        }

        /// <summary>
        /// Fetches one row through the manager's own GetEntity rather than PmUtilities; a throw is
        /// logged and turns into null.
        /// </summary>
        public viewPriceChangeAuditDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewPriceChangeAuditDetail));
                query.AddClause(viewPriceChangeAuditDetail.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewPriceChangeAuditDetail>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);                
            }

            return null;
        }

        /// <summary>
        /// Paged variant: a lost connection is logged and, like a failed GetPages call, gives an
        /// empty list.
        /// </summary>
        public EntityList<viewPriceChangeAuditDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewPriceChangeAuditDetail>();
            }
            try
            {
                return PmUtilities.GetPages<viewPriceChangeAuditDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewPriceChangeAuditDetail>();
        }
    }
}
