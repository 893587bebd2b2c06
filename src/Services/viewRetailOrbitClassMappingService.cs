/*
 * Reads viewRetailOrbitClassMapping rows through a PersistenceManager: one mapping by its
 * MappingId, a list matched against the fields of a search DTO, or the rows of a caller-built
 * query, whole or paged. The service is stateless, and each call supplies the manager, logger,
 * strategy and logging level. GetById, SearchBy and ToEntityListPaged first confirm the connection
 * and return null or an empty list when it is down; ToEntityList does not check. Most failures go
 * through a longer LogException overload that adds a context label and a message holding the
 * exception text and stack trace.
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
    public class viewRetailOrbitClassMappingService : IPersistenceService<viewRetailOrbitClassMapping>
    {

        /// <summary>
        /// Nothing to dispose, because the class has no fields.
        /// </summary>
        public void Dispose()
        { }

        /// <summary>
        /// The result is always a list. It is empty when the manager is disconnected (logged as
        /// info), when searchParams is null or of another DTO type (not logged), or when building
        /// or running the query throws (logged with context). Every criterion that is set narrows
        /// the match.
        /// </summary>
        public EntityList<viewRetailOrbitClassMapping> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger,
                                      QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewRetailOrbitClassMapping> list = new EntityList<viewRetailOrbitClassMapping>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                if (searchParams is viewRetailOrbitClassMappingSearchDTO)
                {
                    try
                    {
                        // A direct cast is enough here because the is test above has already
                        // passed.
                        viewRetailOrbitClassMappingSearchDTO itemSearch = (viewRetailOrbitClassMappingSearchDTO)(searchParams);

                        RdbQuery query = new RdbQuery(typeof(viewRetailOrbitClassMapping));

                        // The DTO's Id is compared with MappingId, the same column GetById uses.
                        // Values of zero or below, for Id and for ClassId, mean "any".
                        if (itemSearch.Id > 0)
                            query.AddClause(viewRetailOrbitClassMappingDataRow.MappingIdEntityColumn, EntityQueryOp.EQ, itemSearch.Id);

                        if (itemSearch.ClassId > 0)
                            query.AddClause(viewRetailOrbitClassMappingDataRow.ClassIdEntityColumn, EntityQueryOp.EQ, itemSearch.ClassId);

                        // Text criteria use exact equality and are skipped when null, empty or
                        // whitespace only. So a ClassName of "  " adds no clause, and "Shoes"
                        // matches only that exact name. Department is compared with the
                        // DepartmentCode column.
                        if (!string.IsNullOrWhiteSpace(itemSearch.ClassName))
                            query.AddClause(viewRetailOrbitClassMappingDataRow.ClassNameEntityColumn, EntityQueryOp.EQ, itemSearch.ClassName);

                        if (!string.IsNullOrWhiteSpace(itemSearch.ClassCode))
                            query.AddClause(viewRetailOrbitClassMappingDataRow.ClassCodeEntityColumn, EntityQueryOp.EQ, itemSearch.ClassCode);

                        if (!string.IsNullOrWhiteSpace(itemSearch.Department))
                            query.AddClause(viewRetailOrbitClassMappingDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, itemSearch.Department);



                        // With no criterion set, the query is unfiltered.
                        return PmUtilities.GetEntities<viewRetailOrbitClassMapping>(manager, query, strategy, 1);

                    }
                    catch (Exception exc)
                    {
                        // The log message puts searchParams.Id, the exception message and the
                        // stack trace on separate lines, so a failed search can be traced back to
                        // the mapping Id that was requested.
                        logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel, true, "viewRetailOrbitClassMappingsService.SearchBy HeadOffice 2.5",
                                                $"viewRetailOrbitClassMapping.Id: {searchParams.Id} ,\r\nException:{exc.Message} ,\r\nStack Trace:{exc.StackTrace}",
                                                       String.Empty, String.Empty);
                    }
                }
            }
            catch (Exception exc)
            {
                // This outer handler catches failures outside the inner try and logs them with the
                // same label. Control then falls through to the empty list.
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel, true, "viewRetailOrbitClassMappingsService.SearchBy HeadOffice 2.5",
                                                "viewRetailOrbitClassMappingsService," +
                                                       "\r\nException:" + exc.Message + " ,\r\nStack Trace:" + exc.StackTrace,
                                                       String.Empty, String.Empty);
            }
            return list;
        }

        /// <summary>
        /// There is no connection check here; running a query on a disconnected manager is left to
        /// the catch. The error entry records the exception message and stack trace under a
        /// ToEntityList label.
        /// </summary>
        public EntityList<viewRetailOrbitClassMapping> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewRetailOrbitClassMapping> list = new EntityList<viewRetailOrbitClassMapping>();
            try
            {
                return PmUtilities.GetEntities<viewRetailOrbitClassMapping>(manager, query, strategy, 1);

            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel, true, "viewRetailOrbitClassMappingsService.ToEntityList HeadOffice 2.5",
                                         "Exception:" + exc.Message + " ,\r\nStack Trace:" + exc.StackTrace,
                                               String.Empty, String.Empty);
                return list;
            }
        }

        /// <summary>
        /// Returns null in two cases: the manager is disconnected, which is logged as info before
        /// any query is built, or the MappingId lookup throws, which is logged with a GetById
        /// label. A null result therefore needs the log to tell the two cases apart.
        /// </summary>
        public viewRetailOrbitClassMapping GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewRetailOrbitClassMapping));
                query.AddClause(viewRetailOrbitClassMappingDataRow.MappingIdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<viewRetailOrbitClassMapping>(query, strategy);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, String.Empty, String.Empty, String.Empty, loggingLevel, true, "viewRetailOrbitClassMappingsService.GetById HeadOffice 2.5",
                                        "Exception:" + exc.Message + " ,\r\nStack Trace:" + exc.StackTrace,
                                                 String.Empty, String.Empty);
                return null;
            }

        }

        /// <summary>
        /// The connection test goes through PmUtilities.IsConnected, which also receives the logger
        /// and level, and then writes its own info line. GetPages is called without the extra limit
        /// argument that the other services pass.
        /// </summary>
        public EntityList<viewRetailOrbitClassMapping> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewRetailOrbitClassMapping>();
            }
            try
            {
                return PmUtilities.GetPages<viewRetailOrbitClassMapping>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // This path uses the short LogException overload with no context label, then falls
                // through so the caller gets a fresh empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewRetailOrbitClassMapping>();
        }
    }
}
