/*
 * Read-only lookups for SpeedMenuPage entities through a caller-supplied PersistenceManager, with
 * no state kept between calls. Each method first asks PmUtilities.IsConnected and, when that
 * fails, logs and returns an empty list, or null from GetById. Otherwise it builds an RdbQuery, or
 * takes one from the caller, and passes it to PmUtilities or to the manager. Exceptions are logged
 * and turn into an empty list, except in GetById, which has no handler.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class SpeedMenuPageService : IPersistenceService<SpeedMenuPage>, IDisposable
    {
        /// <summary>
        /// Empty because the service holds no fields or resources to release.
        /// </summary>
        public void Dispose() { }

        public EntityList<SpeedMenuPage> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, 
            string loggingLevel)
        {
            // Built before the connection check and outside the try so the catch block can include
            // the query text in its log message.
            RdbQuery resultQuery = new RdbQuery(typeof(SpeedMenuPage));
           
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SpeedMenuPage>();
            }

            try
            {
                // Checked again after PmUtilities.IsConnected; if this is false, no query runs and
                // control falls through to the empty list at the end.
                if (manager.IsConnected)
                {
                    resultQuery.AddClause(SpeedMenuPageDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                 
                    return PmUtilities.GetEntities<SpeedMenuPage>(manager, resultQuery, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // Uses the detailed LogException overload, which receives the query text,
                // exception message and stack trace, unlike the shorter calls in the other
                // methods.
                logger.LogException(ex, "", "", "", loggingLevel,  
                    true, "SpeedMenuPageService.GetByCompanyCode HeadOffice 2.5", "query: " + resultQuery.ToString() + " ,\r\n" +
                    "Exception:" + ex.Message + " ,\r\n" +
                    "Stack Trace:" + ex.StackTrace, "", "", "GetByCompanyCode");
            }

            return new EntityList<SpeedMenuPage>();
        }

        public EntityList<SpeedMenuPage> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SpeedMenuPage> results = new EntityList<SpeedMenuPage>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type, or null, skips the search and returns the empty results
                // list.
                if (searchParams is SpeedMenuPageSearchDTO)
                {
                    #region SpeedMenuPageSearchDTO

                    try
                    {
                        int paramCount = 0;

                        SpeedMenuPageSearchDTO speedMenuPageSearchDTO = searchParams as SpeedMenuPageSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(SpeedMenuPage));

                        // The company code clause is always added, so every search is limited to
                        // one company, including when CompanyCode is 0.
                        query.AddClause(SpeedMenuPageDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, speedMenuPageSearchDTO.CompanyCode);

                        // Id is an optional filter: with Id 0 or negative, only the company code
                        // and any name clause apply.
                        if (speedMenuPageSearchDTO.Id > 0)
                        {
                            query.AddClause(SpeedMenuPageDataRow.IdEntityColumn, EntityQueryOp.EQ, speedMenuPageSearchDTO.Id);
                            paramCount++;
                        }

                        // DisplayName is compared for equality against the PageName column, not
                        // the DisplayName. A name of "   " counts as absent, so with Id 0 as well
                        // the query filters on company code alone.
                        if (!string.IsNullOrWhiteSpace(speedMenuPageSearchDTO.DisplayName))
                        {
                            query.AddClause(SpeedMenuPageDataRow.PageNameEntityColumn, EntityQueryOp.EQ, speedMenuPageSearchDTO.DisplayName);
                            paramCount++;
                        }

                        return PmUtilities.GetEntities<SpeedMenuPage>(manager, query, strategy, 1);
                    }
                    catch (Exception innerEx)
                    {
                        // The inner catch logs and swallows the error, so control reaches the
                        // final return and the caller gets the empty results list.
                        logger.LogException(innerEx, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return results;
        }

        /// <summary>
        /// Runs a query supplied by the caller without adding clauses, so the query must already
        /// target SpeedMenuPage.
        /// </summary>
        public EntityList<SpeedMenuPage> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SpeedMenuPage> resultEntities = new EntityList<SpeedMenuPage>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultEntities;
            }

            try
            {
                // On failure resultEntities keeps its initial empty list, which is then returned.
                resultEntities = PmUtilities.GetEntities<SpeedMenuPage>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return resultEntities;
        }

        public SpeedMenuPage GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                // Returns null here rather than an empty list, so callers must check for null.
                return null;
            }

            RdbQuery query = new RdbQuery(typeof(SpeedMenuPage));
            query.AddClause(SpeedMenuPageDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

            // No try/catch surrounds this call, so a query failure reaches the caller instead of
            // being logged here.
            return manager.GetEntity<SpeedMenuPage>(query, strategy);
        }

        public EntityList<SpeedMenuPage> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SpeedMenuPage>();
            }
            try
            {
                // Paging is done by PmUtilities.GetPages using the PagedRdbQuery the caller passes
                // in.
                return PmUtilities.GetPages<SpeedMenuPage>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<SpeedMenuPage>();
        }
    }
}
