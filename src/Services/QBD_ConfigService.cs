/*
 * Reads QBD_Config entities through a PersistenceManager that the caller supplies: by Id, by a
 * search DTO, or by a plain or paged query the caller has already built. Each method first asks
 * PmUtilities whether the manager is connected, then builds or forwards an RdbQuery and hands it
 * to the manager or to PmUtilities. The class keeps no state between calls. Errors inside the
 * query steps are caught and logged, and the caller gets null or an empty list instead of an
 * exception.
 */
using System;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.Utilities;
using EntityServices.DTO;
using EntityServices.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Declares no fields, so each call depends only on its arguments and one instance can serve
    /// different managers.
    /// </summary>
    public class QBD_ConfigService : IPersistenceService<QBD_Config>, IDisposable
    {
        #region IDisposable Members

        /// <summary>
        /// Nothing is held open, so disposing releases nothing and a using block around the service
        /// is harmless.
        /// </summary>
        public void Dispose()
        {
            ;
        }
        #endregion

        #region GetById
        public QBD_Config GetById(PersistenceManager manager,
                                    long Id,
                                    ILoggingService logger,
                                    QueryStrategy strategy,
                                    string loggingLevel)
        {

            // The logger must be non-null: this branch calls it outside any try, so a null logger
            // would throw to the caller instead of returning null.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                // Filters on the Id column by equality and lets GetEntity fetch it under the
                // caller's strategy; what comes back when no row matches is decided by GetEntity,
                // not here.
                RdbQuery query = new RdbQuery(typeof(QBD_Config));
                query.AddClause(QBD_ConfigDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<QBD_Config>(query, strategy);
            }
            catch (Exception ex)
            {
                // A failed query is logged with empty context strings and turned into null, the
                // same result as a disconnected manager, so the return value alone does not tell
                // the two apart.
                logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);
                return null;
            }
        }
        #endregion

        #region SearchBy
        public EntityList<QBD_Config> SearchBy(PersistenceManager manager,
                                               IDataTransmissionObject searchParams,
                                               ILoggingService logger,
                                               QueryStrategy strategy, 
                                               string loggingLevel)
        {

            // Created before the connection check so that every early exit, including a wrong DTO
            // type, returns an empty list rather than null.
            EntityList<QBD_Config> list = new EntityList<QBD_Config>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return list;
            }
            try
            {
                // A null or differently typed searchParams fails this test and falls through to
                // the empty list without any log entry.
                if (searchParams is QBD_ConfigSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(QBD_Config));
                        // optional parameters
                        QBD_ConfigSearchDTO  search =  searchParams as QBD_ConfigSearchDTO;

                        // CompanyCode is optional: 0 or less adds no clause, so the query then
                        // returns every QBD_Config row, while 12 adds a CompanyCode = 12 clause.
                        if (search.CompanyCode > 0)
                        {query.AddClause(QBD_ConfigDataRow.CompanyCodeEntityColumn ,EntityQueryOp.EQ, search.CompanyCode);}

                        // If this throws, the inner catch logs it and control falls through to the
                        // empty list, so a failed search looks the same as one with no matches.
                        return PmUtilities.GetEntities<QBD_Config>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);}
                }
            }
            catch (Exception ex)
            {logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);}
            return list;
        }
        #endregion

        #region ToEntityList
        public EntityList<QBD_Config> ToEntityList(PersistenceManager manager,
                                                 ILoggingService logger,
                                                 RdbQuery query,
                                                 QueryStrategy strategy, 
                                                 string loggingLevel)
        {

            EntityList<QBD_Config> list = new EntityList<QBD_Config>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return list;
            }
            try
            {
                // Runs the caller's query unchanged; no filter and no check of its entity type is
                // added here.
                list = PmUtilities.GetEntities<QBD_Config>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);}
            return list;
        }
        #endregion

        #region ToEntityListPaged
        public EntityList<QBD_Config> ToEntityListPaged(PersistenceManager manager,
                                                 ILoggingService logger,
                                                 PagedRdbQuery query,
                                                 QueryStrategy strategy, 
                                                 string loggingLevel)
        {

            EntityList<QBD_Config> list = new EntityList<QBD_Config>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return list;
            }
            try
            {
                // The PagedRdbQuery goes to GetPages with int.MaxValue as its last argument; on
                // failure the empty list created above is returned.
                list = PmUtilities.GetPages<QBD_Config>(manager, query, strategy, int.MaxValue);            }
            catch (Exception ex)
            {logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);}
            return list;
        }
        #endregion
    }
}
