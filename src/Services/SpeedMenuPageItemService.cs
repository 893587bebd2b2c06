/*
 * Loads SpeedMenuPageItem entities through an IdeaBlade PersistenceManager: all items of a
 * company, items matched by a search object, one item by Id, or the result of a caller-built plain
 * or paged query. Every method checks PmUtilities.IsConnected before querying and answers an empty
 * list or null when it fails. Queries are RdbQuery objects with equality clauses on the company,
 * Id and product columns, run through PmUtilities or the manager. Unlike the other methods,
 * GetByCompanyCode writes a detailed log entry holding the query text and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.DTO;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;

namespace EntityServices.Services
{
    /// <summary>
    /// Failures are logged and answered with an empty list or null, except GetById, which lets
    /// query exceptions reach the caller.
    /// </summary>
    public class SpeedMenuPageItemService : IPersistenceService<SpeedMenuPageItem>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Return list of entities by parameters
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="companyCode"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<SpeedMenuPageItem> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the try so the catch block can put qry.ToString() into the log
            // message.
            RdbQuery qry = new RdbQuery(typeof(SpeedMenuPageItem));

            try
            {
                // Here the connection check is inside the try, so an exception from it is logged
                // rather than thrown to the caller.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<SpeedMenuPageItem>();
                }

                // If the manager's own IsConnected is not true at this point, no query runs and
                // the empty list at the end is returned.
                if (manager.IsConnected == true)
                {
                    qry.AddClause(SpeedMenuPageItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<SpeedMenuPageItem>(manager, qry, strategy);
                }
            }
            catch (Exception ex)
            {
                // Besides the exception, this passes true, a fixed source label, and a message
                // joining the query text, exception message and stack trace with CRLF separators.
                logger.LogException(ex, "", "", "",
                         loggingLevel, true, "SpeedMenuPageItemService.GetByCompanyCode HeadOffice 2.5",
                         "query: " + qry.ToString() + " ,\r\n" + "Exception:" + ex.Message + " ,\r\n"
                         + "Stack Trace:" + ex.StackTrace);
            }

            // Reached after a logged exception or when the second connection test above is not
            // true.
            return new EntityList<SpeedMenuPageItem>();
        }

        /// <summary>
        /// Return list of entities based on on parameters in IDataTransmissionObject
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<SpeedMenuPageItem> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<SpeedMenuPageItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // A null argument or another DTO type skips the query and returns the empty list
                // without logging.
                if (searchParams is SpeedMenuPageItemSearchDTO)
                {
                    try
                    {
                        int clauses = 0;
                        SpeedMenuPageItemSearchDTO s = searchParams as SpeedMenuPageItemSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(SpeedMenuPageItem));
                        // The company clause is always added, even for zero, so CompanyCode 0
                        // matches only rows stored with company code 0, never all companies.
                        query.AddClause(SpeedMenuPageItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);
                       
                        // A positive Id narrows within the company; CompanyCode 3 with Id 10
                        // returns item 10 only if it belongs to company 3, otherwise an empty
                        // list.
                        if (s.Id > 0)
                        {
                            query.AddClause(SpeedMenuPageItemDataRow.IdEntityColumn, EntityQueryOp.EQ, s.Id);
                            clauses++;
                        }
                        // A positive ProductId keeps only items for that product; zero or negative
                        // leaves products unfiltered.
                        if (s.ProductId > 0)
                        {
                            query.AddClause(SpeedMenuPageItemDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, s.ProductId);
                            clauses++;
                        }

                        return PmUtilities.GetEntities<SpeedMenuPageItem>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logged, then control falls through to the empty list at the end of the
                        // method.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the inner try, such as the type test, and also ends with
                // the empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Method to return list of entities based on any valid reults from a RdbQuery object.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="query"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<SpeedMenuPageItem> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged when not connected or when the query throws.
            EntityList<SpeedMenuPageItem> list = new EntityList<SpeedMenuPageItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // The query is run as given; nothing here checks that it targets SpeedMenuPageItem
                // or adds a company filter.
                return PmUtilities.GetEntities<SpeedMenuPageItem>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Null is returned here only for a failed connection check; otherwise the result is
        /// whatever manager.GetEntity gives for the Id clause.
        /// </summary>
        public SpeedMenuPageItem GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            RdbQuery query = new RdbQuery(typeof(SpeedMenuPageItem));
            query.AddClause(SpeedMenuPageItemDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
            return manager.GetEntity<SpeedMenuPageItem>(query, strategy);
        }

        /// <summary>
        /// Each failure path builds its own new empty list instead of sharing one local.
        /// </summary>
        public EntityList<SpeedMenuPageItem> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SpeedMenuPageItem>();
            }
            try
            {
                // Paging is handled by PmUtilities.GetPages from the settings carried in the
                // PagedRdbQuery.
                return PmUtilities.GetPages<SpeedMenuPageItem>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<SpeedMenuPageItem>();
        }
    }
}
