/*
 * Reads QbExportAccount entities through a PersistenceManager that the caller supplies: by Id, by
 * a search DTO with up to three optional filters, or by a plain or paged query the caller has
 * already built. Each method first asks PmUtilities whether the manager is connected, then builds
 * or forwards an RdbQuery and hands it to the manager or to PmUtilities. The class keeps no state
 * between calls. Errors inside the query steps are caught and logged, and the caller gets null or
 * an empty list instead of an exception.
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
    public class QbExportAccountService : IPersistenceService<QbExportAccount>, IDisposable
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
        public QbExportAccount GetById(PersistenceManager manager,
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
                RdbQuery query = new RdbQuery(typeof(QbExportAccount));
                // Equality on the Id column; GetEntity runs it under the caller's strategy and
                // decides what comes back when no row matches.
                query.AddClause(QbExportAccountDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<QbExportAccount>(query, strategy);
            }
            catch (Exception ex)
            {
                // A failed lookup is logged with empty context strings and becomes null, the same
                // result as a disconnected manager, so callers cannot tell the two apart from the
                // return value.
                logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);
                return null;
            }
        }
        #endregion

        #region SearchBy
        public EntityList<QbExportAccount> SearchBy(PersistenceManager manager,
                                               IDataTransmissionObject searchParams,
                                               ILoggingService logger,
                                               QueryStrategy strategy, 
                                               string loggingLevel)
        {

            // Created before the connection check so that every early exit, including a wrong DTO
            // type, returns an empty list rather than null.
            EntityList<QbExportAccount> list = new EntityList<QbExportAccount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return list;
            }
            try
            {
                // A null or differently typed searchParams fails this test and falls through to
                // the empty list without any log entry.
                if (searchParams is QbExportAccountSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(QbExportAccount));
                        // optional parameters
                        QbExportAccountSearchDTO  search =  searchParams as QbExportAccountSearchDTO;

                        // Each filter is optional and is added only when set: a CompanyCode of 0
                        // or less adds no clause, and with no filters at all every QbExportAccount
                        // row is returned.
                        if (search.CompanyCode > 0)
                        {query.AddClause(QbExportAccountDataRow.CompanyCodeEntityColumn ,EntityQueryOp.EQ, search.CompanyCode);}

                        // Added alongside any CompanyCode clause, so CompanyCode 12 with
                        // QbExportSetId 3 asks for rows carrying both values; 0 or less skips this
                        // filter.
                        if (search.QbExportSetId > 0)
                        {query.AddClause(QbExportAccountDataRow.QbExportSetIdEntityColumn ,EntityQueryOp.EQ, search.QbExportSetId);}

                        // GT is strictly greater, so a row whose ModifyDate equals the given value
                        // is left out; only rows changed after it match.
                        if (search.ModifyDate != null)
                        {query.AddClause(QbExportAccountDataRow.ModifyDateEntityColumn ,EntityQueryOp.GT, search.ModifyDate);}

                        // If this throws, the inner catch logs it and control falls through to the
                        // empty list, so a failed search looks the same as one with no matches.
                        return PmUtilities.GetEntities<QbExportAccount>(manager, query, strategy, 1);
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
        public EntityList<QbExportAccount> ToEntityList(PersistenceManager manager,
                                                 ILoggingService logger,
                                                 RdbQuery query,
                                                 QueryStrategy strategy, 
                                                 string loggingLevel)
        {

            EntityList<QbExportAccount> list = new EntityList<QbExportAccount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return list;
            }
            try
            {
                // Runs the caller's query unchanged; no filter and no check of its entity type is
                // added here.
                list = PmUtilities.GetEntities<QbExportAccount>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);}
            return list;
        }
        #endregion

        #region ToEntityListPaged
        public EntityList<QbExportAccount> ToEntityListPaged(PersistenceManager manager,
                                                 ILoggingService logger,
                                                 PagedRdbQuery query,
                                                 QueryStrategy strategy, 
                                                 string loggingLevel)
        {

            EntityList<QbExportAccount> list = new EntityList<QbExportAccount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return list;
            }
            try
            {
                // The PagedRdbQuery goes to GetPages with int.MaxValue as its last argument; on
                // failure the empty list created above is returned.
                list = PmUtilities.GetPages<QbExportAccount>(manager, query, strategy, int.MaxValue);            }
            catch (Exception ex)
            {logger.LogException(ex,string.Empty,string.Empty,string.Empty,loggingLevel);}
            return list;
        }
        #endregion
    }
}
