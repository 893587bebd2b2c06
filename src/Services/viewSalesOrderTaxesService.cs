/*
 * Reads rows of the viewSalesOrderTaxes view through a PersistenceManager passed in on each call.
 * GetById and SearchBy build an RdbQuery over the view type, SearchBy adding one clause for each
 * filled-in field of a viewSalesOrderTaxesSearchDTO, and the query runs through the manager or
 * PmUtilities. The service keeps no state, so calls may come in any order. Errors are logged
 * through the supplied logger; list methods then return an empty list and GetById returns null.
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
    public class viewSalesOrderTaxesService : IPersistenceService<viewSalesOrderTaxes>
    {
        #region Dispose Method

        /// <summary>
        /// Has nothing to release: the service holds no fields, and the manager it queries is
        /// supplied on each call rather than owned.
        /// </summary>
        public void Dispose()
        {
            
        }


        #endregion

        /// <summary>
        /// Returns the row whose Id equals the given value through manager.GetEntity; a
        /// disconnected manager is logged as info and gives null, and so does any exception.
        /// </summary>
        public viewSalesOrderTaxes GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Exceptions from building or running the query are caught by this inner handler,
                // so the outer one only covers code outside it.
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewSalesOrderTaxes));
                    query.AddClause(viewSalesOrderTaxesDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewSalesOrderTaxes>(query, strategy);

                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Filters the view by whichever DTO fields are set; a disconnected manager or a DTO of
        /// another type returns an empty list, and only the disconnected case is logged.
        /// </summary>
        public EntityList<viewSalesOrderTaxes> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewSalesOrderTaxes>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is viewSalesOrderTaxesSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewSalesOrderTaxes));
                        viewSalesOrderTaxesSearchDTO param = searchParams as viewSalesOrderTaxesSearchDTO;

                        // Numeric filters treat 0 or less as unset, so a DTO with Id 0 adds no Id
                        // clause; if no field is set at all, the query is sent with no clauses.
                        if (param.Id > 0)
                            query.AddClause(viewSalesOrderTaxesDataRow.IdEntityColumn, EntityQueryOp.EQ, param.Id);

                        if (param.InvGroupId > 0)
                            query.AddClause(viewSalesOrderTaxesDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, param.InvGroupId);
                        // The list filter is added alongside the single InvGroupId clause, not
                        // instead of it, so InvGroupId 3 with InvGroupIds {3, 4} sends both an EQ
                        // and an In clause on the same column; a null list gives a null Count,
                        // which fails the comparison and adds nothing.
                        if (param.InvGroupIds?.Count > 0)
                            query.AddClause(viewSalesOrderTaxesDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, param.InvGroupIds);

                        if (param.WorkstationId > 0)
                            query.AddClause(viewSalesOrderTaxesDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, param.WorkstationId);


                        // Each date range is inclusive at both ends (GE and LE), and either bound
                        // may be left null: setting only StartDate_begin keeps rows starting on or
                        // after it, with no upper limit.
                        if (param.StartDate_begin != null)
                            query.AddClause(viewSalesOrderTaxesDataRow.StartDateEntityColumn, EntityQueryOp.GE, param.StartDate_begin);
                        if (param.StartDate_end != null)
                            query.AddClause(viewSalesOrderTaxesDataRow.StartDateEntityColumn, EntityQueryOp.LE, param.StartDate_end);

                        if (param.EndDate_begin != null)
                            query.AddClause(viewSalesOrderTaxesDataRow.EndDateEntityColumn, EntityQueryOp.GE, param.EndDate_begin);
                        if (param.EndDate_end != null)
                            query.AddClause(viewSalesOrderTaxesDataRow.EndDateEntityColumn, EntityQueryOp.LE, param.EndDate_end);

                        // Voided dates follow the same rule; leaving both bounds null adds no
                        // clause on the voided date at all.
                        if (param.VoidedDate_begin != null)
                            query.AddClause(viewSalesOrderTaxesDataRow.VoidedDateEntityColumn, EntityQueryOp.GE, param.VoidedDate_begin);
                        if (param.VoidedDate_end != null)
                            query.AddClause(viewSalesOrderTaxesDataRow.VoidedDateEntityColumn, EntityQueryOp.LE, param.VoidedDate_end);


                        return PmUtilities.GetEntities<viewSalesOrderTaxes>(manager, query, strategy, 1);


                    }
                    catch (Exception ex)
                    {
                        // Query errors are logged here and fall through to the empty list declared
                        // at the top of the method.
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entityList;
        }


        #region Query Helpers

        /// <summary>
        /// Runs a caller-built query with no connection check first; any exception is logged and
        /// the empty list created above is returned.
        /// </summary>
        public EntityList<viewSalesOrderTaxes> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewSalesOrderTaxes>();
            try
            {
                return PmUtilities.GetEntities<viewSalesOrderTaxes>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// The connection is not checked before paging; any exception from GetPages is logged and
        /// the empty list created above is returned.
        /// </summary>
        public EntityList<viewSalesOrderTaxes> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewSalesOrderTaxes>();
            try
            {
                return PmUtilities.GetPages<viewSalesOrderTaxes>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entityList;
        }
        #endregion
    }
}
