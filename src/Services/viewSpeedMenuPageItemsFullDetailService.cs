/*
 * Reads viewSpeedMenuPageItemsFullDetail entities through an IdeaBlade PersistenceManager in four
 * ways: by company code, by a filter object, or by a plain or paged query the caller builds. This
 * service tests manager.IsConnected directly instead of calling PmUtilities.IsConnected, and
 * ToEntityList and ToEntityListPaged make no connection check at all. Exceptions are logged and
 * not rethrown, so the list methods return an empty list on failure. GetById runs no query.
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
    public class viewSpeedMenuPageItemsFullDetailService : IPersistenceService<viewSpeedMenuPageItemsFullDetail>, IDisposable
    {

        /// <summary>
        /// Empty because no fields are held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
          
        }

        /// <summary>
        /// Returns every row whose CompanyCodeEntityColumn equals companyCode. When the manager is
        /// not connected it returns an empty list without logging anything, unlike SearchBy.
        /// </summary>
        public EntityList<viewSpeedMenuPageItemsFullDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
                    query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewSpeedMenuPageItemsFullDetail>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }
            return new EntityList<viewSpeedMenuPageItemsFullDetail>();
        }

        /// <summary>
        /// Builds an RdbQuery from a viewSpeedMenuPageItemFullDetailSearchDTO. A searchParams of
        /// any other type gives an empty list with nothing logged.
        /// </summary>
        public EntityList<viewSpeedMenuPageItemsFullDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewSpeedMenuPageItemsFullDetail>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            else
            {
                if (searchParams is viewSpeedMenuPageItemFullDetailSearchDTO)
                {
                    try
                    {
                        var sp = searchParams as viewSpeedMenuPageItemFullDetailSearchDTO;
                        var query = new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
                        // The company clause is added unconditionally, so a CompanyCode of 0
                        // searches for company 0 instead of skipping the filter as the numeric
                        // fields below do.
                        query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);

                        // The display name must match exactly, and a null, empty or
                        // whitespace-only name adds no clause.
                        if (!string.IsNullOrWhiteSpace(sp.DisplayName))
                        {
                            query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuDisplayNameEntityColumn, EntityQueryOp.EQ, sp.DisplayName);
                        }
                        if (sp.SpeedMenuId > 0)
                        {
                            query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuIdEntityColumn, EntityQueryOp.EQ, sp.SpeedMenuId);
                        }
                        if (sp.SpeedMenuPageId > 0)
                        {
                            query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuPageIdEntityColumn, EntityQueryOp.EQ, sp.SpeedMenuPageId);
                        }
                        // GT makes this strict, so rows modified exactly at ModifyDate are left
                        // out and only later ones are returned.
                        if (sp.ModifyDate.HasValue)
                        {
                            query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, sp.ModifyDate);
                        }
                        
                        // This call passes an extra argument of 1 that the other GetEntities calls
                        // in these services do not pass.
                        return PmUtilities.GetEntities<viewSpeedMenuPageItemsFullDetail>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // After a logged exception, control reaches return result, which is still
                        // the empty list created at the start.
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the caller's query as given, with no connection check; any exception is logged and
        /// the empty list is returned.
        /// </summary>
        public EntityList<viewSpeedMenuPageItemsFullDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewSpeedMenuPageItemsFullDetail>();
            try
            {
                result = PmUtilities.GetEntities<viewSpeedMenuPageItemsFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Runs no lookup and returns null for every Id, so rows must be fetched through
        /// GetByCompanyCode or SearchBy.
        /// </summary>
        public viewSpeedMenuPageItemsFullDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, also without a connection check, passing
        /// Int32.MaxValue as the last GetPages argument.
        /// </summary>
        public EntityList<viewSpeedMenuPageItemsFullDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewSpeedMenuPageItemsFullDetail>();
            try
            {
                result = PmUtilities.GetPages<viewSpeedMenuPageItemsFullDetail>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }
            return result;
        }
    }
}
