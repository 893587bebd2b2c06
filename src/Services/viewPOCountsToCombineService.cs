/*
 * Reads rows of the viewPOCountsToCombine view in the same way as the combine-PO service: the
 * caller passes the PersistenceManager, query strategy and logger on every call, and the class
 * holds no state. Every method checks PmUtilities.IsConnected before querying and logs any
 * exception instead of throwing it. GetById then returns null and the list methods return an empty
 * EntityList. SearchBy can filter only by DestinationInvGroupId and VendorId.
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
    public class viewPOCountsToCombineService : IPersistenceService<viewPOCountsToCombine>
    {
        #region Dispose
        /// <summary>
        /// No fields to release; the manager passed to each method stays with the caller.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion

        #region IPersistenceService DB methods
        /// <summary>
        /// Matches Id against the PkId column; a missing connection or a thrown query gives null,
        /// with the exception logged.
        /// </summary>
        public viewPOCountsToCombine GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewPOCountsToCombine));
                query.AddClause(viewPOCountsToCombineDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewPOCountsToCombine>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Unlike the combine-PO search, this has no status or order-type filter. Each id filter
        /// applies only when the id is above zero, so with both at zero or below the whole view is
        /// queried. For example, VendorId 7 with DestinationInvGroupId 0 filters on vendor only.
        /// Anything that is not a viewPOCountsToCombineSearchDTO, null included, returns the empty
        /// list.
        /// </summary>
        public EntityList<viewPOCountsToCombine> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewPOCountsToCombine>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }

            try
            {
                if (searchParams is viewPOCountsToCombineSearchDTO)
                {
                    try
                    {
                        var searchDTO = searchParams as viewPOCountsToCombineSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(viewPOCountsToCombine));

                        if (searchDTO.DestinationInvGroupId > 0)
                        {
                            query.AddClause(viewPOCountsToCombineDataRow.DestinationInvGroupIdEntityColumn, EntityQueryOp.EQ, searchDTO.DestinationInvGroupId);
                        }
                        if (searchDTO.VendorId > 0)
                        {
                            query.AddClause(viewPOCountsToCombineDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, searchDTO.VendorId);
                        }

                        return PmUtilities.GetEntities<viewPOCountsToCombine>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Logged and swallowed; execution drops to the empty resultsList at the
                        // end.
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
        /// Executes a caller-built RdbQuery unchanged; a lost connection and a failure both give
        /// the empty list, the same as no matching rows.
        /// </summary>
        public EntityList<viewPOCountsToCombine> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewPOCountsToCombine>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }

            try
            {
                return PmUtilities.GetEntities<viewPOCountsToCombine>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultsList;


        }

        /// <summary>
        /// Paged variant that passes int.MaxValue to PmUtilities.GetPages; it falls back to the
        /// empty list on no connection or an exception.
        /// </summary>
        public EntityList<viewPOCountsToCombine> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewPOCountsToCombine>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }

            try
            {
                return PmUtilities.GetPages<viewPOCountsToCombine>(manager, query, strategy, int.MaxValue);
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
