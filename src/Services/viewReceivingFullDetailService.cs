/*
 * Queries the full receiving-detail view through an IdeaBlade PersistenceManager and returns
 * EntityList results. Rows come from the whole view type, from a date-bounded search DTO, or from
 * a caller-built RdbQuery or PagedRdbQuery. The service holds no fields, and every call gets the
 * manager, logger, query strategy and logging level from the caller, so calls need no set order.
 * Searches filter only on the receive date-time column, with no group or id filter.
 */
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// Read-only lookups over the full receiving-detail view. Failures are logged and an empty list
    /// is returned; GetById always gives null (the view has no key).
    /// </summary>
    public class viewReceivingFullDetailService : IPersistenceService<viewReceivingFullDetail>
    {
        /// <summary>
        /// Empty because the service keeps no fields and so has nothing to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Loads every row of the view under the given strategy. A disconnected manager returns the
        /// empty list without a log entry.
        /// </summary>
        public EntityList<viewReceivingFullDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    return manager.GetEntities<viewReceivingFullDetail>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
            }

            return new EntityList<viewReceivingFullDetail>();
        }

        public viewReceivingFullDetail GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewReceivingFullDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retEntityList = new EntityList<viewReceivingFullDetail>();

            // This check sits outside the try, so a disconnected manager is logged as info and
            // never as an exception.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retEntityList;
            }

            try
            {
                // A DTO of any other type, or null, returns the empty list without logging.
                if (searchParams is viewReceivingFullDetailSearchDTO)
                {
                    try
                    {
                        var searchDTO = searchParams as viewReceivingFullDetailSearchDTO;
                        var rdbQry = new RdbQuery(typeof(viewReceivingFullDetail));

                        
                        // Each bound on ReceiveDateTime is added only when it is set, and both
                        // ends are inclusive. With neither bound set, the query returns the whole
                        // view.
                        if (searchDTO.StartDate != null)
                        {
                            rdbQry.AddClause(viewReceivingFullDetailDataRow.ReceiveDateTimeEntityColumn, EntityQueryOp.GE, searchDTO.StartDate);
                        }
                        if (searchDTO.EndDate != null)
                        {
                            rdbQry.AddClause(viewReceivingFullDetailDataRow.ReceiveDateTimeEntityColumn, EntityQueryOp.LE, searchDTO.EndDate);
                        }

                        return PmUtilities.GetEntities<viewReceivingFullDetail>(manager, rdbQry, strategy, 1);
                    }
                    catch (Exception ex)
                    {

                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
                    }
                }

            }
            catch (Exception ex)
            {

                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
            }

            return retEntityList;



        }

        public EntityList<viewReceivingFullDetail> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var retEntityList = new EntityList<viewReceivingFullDetail>();

            try
            {
                // Unlike SearchBy, this runs the caller's query without checking the connection
                // first.
                return PmUtilities.GetEntities<viewReceivingFullDetail>(manager, query, strategy, 1);

            }
            catch (Exception ex)
            {

                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
            }

            return retEntityList;
        }

        public EntityList<viewReceivingFullDetail> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // The connection is checked through PmUtilities before fetching pages. A failed check
            // is logged as info and returns an empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewReceivingFullDetail>();
            }
            try
            {
                return PmUtilities.GetPages<viewReceivingFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewReceivingFullDetail>();
        }


    }
}
