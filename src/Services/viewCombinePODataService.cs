/*
 * Reads rows of the viewCombinePOData view through a PersistenceManager that the caller passes in
 * on every call, so the service keeps no state and its methods can be called in any order. Each
 * method first checks the connection with PmUtilities.IsConnected, then builds or runs an
 * RdbQuery, and catches every exception by logging it. Failures never reach the caller: GetById
 * yields null and the list methods yield an empty EntityList, which looks the same as a query that
 * matched nothing. SearchBy turns a viewCombinePODataSearchDTO into optional equality and In
 * clauses.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class viewCombinePODataService : IPersistenceService<viewCombinePOData>
    {
        #region Dispose
        /// <summary>
        /// The class has no fields, so there is nothing to release, and the manager handed to each
        /// method is not disposed here.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion

        #region IPersistenceService DB methods
        /// <summary>
        /// Matches Id against the POId column rather than a separate key, and returns null when not
        /// connected or when the query throws, logging the exception first.
        /// </summary>
        public viewCombinePOData GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCombinePOData));
                query.AddClause(viewCombinePODataDataRow.POIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewCombinePOData>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Every filter is optional: an id of zero or less, or a blank status, adds no clause, so a
        /// DTO with nothing set queries the whole view. A null or differently typed searchParams
        /// fails the type test and yields the empty list.
        /// </summary>
        public EntityList<viewCombinePOData> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewCombinePOData>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }

            try
            {
                if (searchParams is viewCombinePODataSearchDTO)
                {
                    try
                    {
                        var searchDTO = searchParams as viewCombinePODataSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(viewCombinePOData));

                        if (searchDTO.DestinationInvGroupId > 0)
                        {
                            query.AddClause(viewCombinePODataDataRow.PODestInvGroupIdEntityColumn, EntityQueryOp.EQ, searchDTO.DestinationInvGroupId);
                        }
                        if (searchDTO.VendorId > 0)
                        {
                            query.AddClause(viewCombinePODataDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, searchDTO.VendorId);
                        }
                        if (!string.IsNullOrWhiteSpace(searchDTO.OrderStatus))
                        {
                            query.AddClause(viewCombinePODataDataRow.POOrderStatusEntityColumn, EntityQueryOp.EQ, searchDTO.OrderStatus);
                        }

                        // Each flag adds one order-type code; for example, with IncludeFromSO and
                        // IncludeManualCreation set, the In clause covers FROM_SO_FILL_REQUEST and
                        // MANUAL_CREATION and leaves AUTO_PO_WIZARD rows out.
                        System.Collections.Generic.List<string> poTypes = new System.Collections.Generic.List<string>();
                        if (searchDTO.IncludeFromSO)
                        {
                            poTypes.Add("FROM_SO_FILL_REQUEST");
                        }
                        if (searchDTO.IncludeAutoPO)
                        {
                            poTypes.Add("AUTO_PO_WIZARD");
                        }
                        if (searchDTO.IncludeManualCreation)
                        {
                            poTypes.Add("MANUAL_CREATION");
                        }

                        // With no flag set the list stays empty and no order-type clause is added,
                        // so all order types match rather than none.
                        if (poTypes.Count() > 0)
                        {
                            query.AddClause(viewCombinePODataDataRow.POOrderTypeEntityColumn, EntityQueryOp.In, poTypes);
                        }

                        return PmUtilities.GetEntities<viewCombinePOData>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Logged and swallowed; control falls through to the empty resultsList at
                        // the end.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultsList;
        }

        /// <summary>
        /// Runs a query built by the caller unchanged, so the caller decides its clauses; the empty
        /// list covers both a missing connection and a thrown query.
        /// </summary>
        public EntityList<viewCombinePOData> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewCombinePOData>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }

            try
            {
                return PmUtilities.GetEntities<viewCombinePOData>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultsList;


        }

        /// <summary>
        /// Paged form of ToEntityList: hands the PagedRdbQuery to PmUtilities.GetPages with
        /// int.MaxValue and returns its list, or the empty list on no connection or failure.
        /// </summary>
        public EntityList<viewCombinePOData> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewCombinePOData>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }

            try
            {
                return PmUtilities.GetPages<viewCombinePOData>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultsList;
        }
        #endregion
    }
}
