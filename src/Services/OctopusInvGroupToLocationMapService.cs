/*
 * Reads OctopusInvGroupToLocationMap records through a caller-supplied PersistenceManager: by id,
 * by location, or by a plain or paged query the caller has built. Most methods check
 * PmUtilities.IsConnected first, and when it reports no connection they log that and return an
 * empty list or null. Caught exceptions are logged and likewise give an empty list or null. The
 * three-argument ToEntityList differs: it neither checks the connection nor catches errors.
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
    public class OctopusInvGroupToLocationMapService : IPersistenceService<OctopusInvGroupToLocationMap>, IDisposable
    {
        /// <summary>
        /// No fields or resources are held, so disposing does nothing.
        /// </summary>
        public void Dispose(){ }

        /// <summary>
        /// Returns the record with the given Id, or null when not connected or when the lookup
        /// throws; callers must handle null.
        /// </summary>
        public OctopusInvGroupToLocationMap GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(OctopusInvGroupToLocationMap));
                query.AddClause(OctopusInvGroupToLocationMapDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<OctopusInvGroupToLocationMap>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Only LocationId is filtered on; a search object of any other type, or null, returns the
        /// empty list without querying.
        /// </summary>
        public EntityList<OctopusInvGroupToLocationMap> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OctopusInvGroupToLocationMap> resultSet = new EntityList<OctopusInvGroupToLocationMap>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultSet;
            }
            try
            {
                if (searchParams is OctopusInvGroupToLocationMapSearchDTO)
                {
                    try
                    {
                        RdbQuery qry = new RdbQuery(typeof(OctopusInvGroupToLocationMap));

                        OctopusInvGroupToLocationMapSearchDTO dto = searchParams as OctopusInvGroupToLocationMapSearchDTO;

                        // A LocationId of zero or less adds no clause, so the query is not
                        // restricted by location.
                        if (dto.LocationId > 0)
                        {
                            qry.AddClause(OctopusInvGroupToLocationMapDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, dto.LocationId);
                        }

                        return PmUtilities.GetEntities<OctopusInvGroupToLocationMap>(manager, qry, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // After logging, control falls through to return the empty resultSet.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultSet;
        }

        /// <summary>
        /// Runs the caller's query unchanged; no connection and a thrown error both give an empty
        /// list.
        /// </summary>
        public EntityList<OctopusInvGroupToLocationMap> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OctopusInvGroupToLocationMap> tempList = new EntityList<OctopusInvGroupToLocationMap>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempList;
            }
            try
            {
                tempList = PmUtilities.GetEntities<OctopusInvGroupToLocationMap>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return tempList;
        }

        /// <summary>
        /// Has no connection check and no catch, so any failure from the query reaches the caller
        /// as an exception instead of an empty list.
        /// </summary>
        public EntityList<OctopusInvGroupToLocationMap> ToEntityList(PersistenceManager manager, RdbQuery query, QueryStrategy strategy)
        {
            return PmUtilities.GetEntities<OctopusInvGroupToLocationMap>(manager, query, strategy, 1);
        }

        public EntityList<OctopusInvGroupToLocationMap> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OctopusInvGroupToLocationMap> tempList = new EntityList<OctopusInvGroupToLocationMap>();
            try
            {
                // This check is inside the try, so an exception from it is logged rather than
                // thrown.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return tempList;
                }

                tempList = PmUtilities.GetPages<OctopusInvGroupToLocationMap>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return tempList;
        }
    }
}
