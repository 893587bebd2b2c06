/*
 * Loads DefectiveItem entities through a PersistenceManager using RdbQuery objects: one by id,
 * many by an id list, a company-code search, or a query the caller builds, plain or paged. Every
 * public method except GetByIdList first calls PmUtilities.IsConnected and, if that fails, logs
 * and returns null or an empty list. Exceptions are caught and logged instead of rethrown, so
 * callers see null, an empty list or a partial list rather than an error. GetByIdList cuts the ids
 * into chunks and sends each chunk to GetByIdList_retrieve, appending the results in chunk order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT2_5.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so one instance can serve any manager passed to each call.
    /// </summary>
    public class DefectiveItemService : IPersistenceService<DefectiveItem>, IDisposable
    {
        #region IDisposable
        public void Dispose()
        {

        }
        #endregion

        #region IPersistenceService Implementation
        /// <summary>
        /// Returns null both when the manager is not connected and when the query throws, so a null
        /// result does not tell the caller which case occurred.
        /// </summary>
        public DefectiveItem GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            //start by making sure the persistence manager is connected!:
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            DefectiveItem returnValue = null;

            try
            {
                RdbQuery q = new RdbQuery(typeof(DefectiveItem));
                // Matches exactly one id column value, so GetEntity is asked for a single entity
                // rather than a list.
                q.AddClause(DefectiveItemDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                returnValue = manager.GetEntity<DefectiveItem>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnValue;
        }

        public EntityList<DefectiveItem> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<DefectiveItem> returnValue = new EntityList<DefectiveItem>();
            try
            {
                // Each RdbQuery's In clause gets at most this many ids; for example 250 ids run as
                // chunks of 100 and 100 inside the loop, then the remaining 50 in the final call,
                // which is three queries.
                int subsetSize = 100;
                // Copying first lets RemoveRange trim the list in place; a null idList throws here
                // and is caught below, giving an empty result.
                idList = idList.ToList();
                // Strictly greater than, so exactly 100 ids skip the loop and go out in one final
                // call, and any leftover count from 1 to 100 is always handled after the loop.
                while (idList.Count > subsetSize)
                {
                    List<long> subsetList = idList.Take(subsetSize).ToList();
                    // RemoveRange shrinks the copy; the caller's list is left unchanged.
                    idList.RemoveRange(0, subsetSize);
                    returnValue.AddRange(GetByIdList_retrieve(manager, subsetList, logger, strategy, exCoreInfo));
                }
                returnValue.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return returnValue;
        }

        /// <summary>
        /// Runs one In query for a single chunk; a failure here is logged and yields an empty list,
        /// so the other chunks in GetByIdList still get added.
        /// </summary>
        private EntityList<DefectiveItem> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<DefectiveItem> returnValue = new EntityList<DefectiveItem>();
            try
            {
                RdbQuery q = new RdbQuery(typeof(DefectiveItem));
                q.AddClause(DefectiveItemDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                returnValue = PmUtilities.GetEntities<DefectiveItem>(manager, q, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return returnValue;
        }

        public EntityList<DefectiveItem> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<DefectiveItem> returnValue = new EntityList<DefectiveItem>();

            //start by making sure the persistence manager is connected!:
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                // A null searchParams or any other DTO type fails this test and falls through to
                // the empty list.
                if (searchParams is DefectiveItemSearchDTO)
                {
                    try
                    {
                        RdbQuery q = new RdbQuery(typeof(RT2_5.Models.DefectiveItem));

                        DefectiveItemSearchDTO o = searchParams as DefectiveItemSearchDTO;

                        //types of SearchBy:
                        if (o.CompanyCode > 0)
                        {
                            q.AddClause(DefectiveItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, o.CompanyCode);
                        }
                        // Returning from inside the inner try means only a thrown exception
                        // reaches the shared empty returnValue below.
                        return PmUtilities.GetEntities<DefectiveItem>(manager, q, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }

                //if we make it down here we didn't have a search paramater we could work with, or the search failed:

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnValue;
        }

        /// <summary>
        /// Runs the caller's query exactly as given; this method adds no clauses of its own.
        /// </summary>
        public EntityList<DefectiveItem> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<DefectiveItem> returnValue = new EntityList<DefectiveItem>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                return PmUtilities.GetEntities<DefectiveItem>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnValue;
        }

        /// <summary>
        /// Same flow as ToEntityList, but the results come from PmUtilities.GetPages using the
        /// caller's PagedRdbQuery.
        /// </summary>
        public EntityList<DefectiveItem> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<DefectiveItem> returnValue = new EntityList<DefectiveItem>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                return PmUtilities.GetPages<DefectiveItem>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnValue;
        }
        #endregion
    }
}
