/*
 * Reads CashDrawerAudit entities through a PersistenceManager the caller passes in. It can fetch
 * one by id, filter by company, workstation and a time window from a search DTO, or run a query
 * the caller built, plain or paged. Every method first checks the connection through
 * PmUtilities.IsConnected; when that fails, it logs an info message and returns null or an empty
 * list. Exceptions thrown while the query is built or run go to logger.LogException, tagged with
 * the method name, and the same null or empty result is returned. No state is shared between
 * calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using MailKit.Search;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.ComponentModel.Design;
using System.Data.SqlTypes;
using System.Diagnostics.Eventing;


namespace EntityServices.Services
{
    public class CashDrawerAuditService : IPersistenceService<CashDrawerAudit>, IDisposable
    {
        /// <summary>
        /// Has no body because the class owns no fields or resources; it only allows use in a using
        /// block.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Matches the Id column against Id in a single-clause query and returns what
        /// manager.GetEntity finds under the given strategy, or null when disconnected or on an
        /// exception.
        /// </summary>
        public CashDrawerAudit GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(CashDrawerAudit));
                query.AddClause(CashDrawerAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<CashDrawerAudit>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(GetById));
            }
            return null;
        }

        /// <summary>
        /// Builds a query from a CashDrawerAuditSearchDTO, adding a clause for each filter that is
        /// set. Input of any other type, or null, skips the query and returns the empty list
        /// without logging anything.
        /// </summary>
        public EntityList<CashDrawerAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Made before the connection check so that all early exits and failures return the
            // same non-null empty list.
            var emptyList = new EntityList<CashDrawerAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                if (searchParams is CashDrawerAuditSearchDTO Params)
                {

                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(CashDrawerAudit));

                        // A CompanyCode of zero or below is treated as unset and adds no company
                        // clause.
                        if (Params.CompanyCode > 0)
                        {
                            query.AddClause(CashDrawerAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, Params.CompanyCode);
                        }
                        // The two ends are checked on their own, GE for the start and LE for the
                        // end, so each bound is inclusive. For example, a start of 09:00 with an
                        // end of 17:00 keeps rows stamped from 09:00 through 17:00. Setting only
                        // one of them leaves the other side open. A start later than the end is
                        // passed through as it is.
                        if (Params.TimeStamp_start.HasValue)
                        {
                            query.AddClause(CashDrawerAuditDataRow.TimeStampEntityColumn, EntityQueryOp.GE, Params.TimeStamp_start);
                        }
                        if (Params.TimeStamp_end.HasValue)
                        {
                            query.AddClause(CashDrawerAuditDataRow.TimeStampEntityColumn, EntityQueryOp.LE, Params.TimeStamp_end);
                        }
                        // As with CompanyCode, only a positive WorkstationId adds a clause.
                        if (Params.WorkstationId > 0)
                        {
                            query.AddClause(CashDrawerAuditDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Params.WorkstationId);
                        }
                        // Unlike the variant search, no span is added, so no related entities are
                        // requested with the audits.
                        return PmUtilities.GetEntities<CashDrawerAudit>(manager, query, strategy, 1);

                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(SearchBy));
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(SearchBy));
            }

            return emptyList;
        }

        /// <summary>
        /// Runs the caller's prebuilt query unchanged through PmUtilities.GetEntities and falls
        /// back to the empty list when disconnected or when the call throws.
        /// </summary>
        public EntityList<CashDrawerAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var emptyList = new EntityList<CashDrawerAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                return PmUtilities.GetEntities<CashDrawerAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(ToEntityList));
            }
            return emptyList;
        }

        /// <summary>
        /// Paged form of ToEntityList: the PagedRdbQuery goes to PmUtilities.GetPages with
        /// int.MaxValue as the last argument.
        /// </summary>
        public EntityList<CashDrawerAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var emptyList = new EntityList<CashDrawerAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                return PmUtilities.GetPages<CashDrawerAudit>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(ToEntityListPaged));
            }
            return emptyList;
        }


    }
}
