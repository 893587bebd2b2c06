/*
 * Reads InvStoreQtyAudit records through a PersistenceManager by building RdbQuery clauses and
 * handing them to PmUtilities to fetch entities. Each query method checks the connection with
 * PmUtilities.IsConnected first. On a lost connection or a caught exception it returns an empty
 * EntityList, or null from GetById, rather than throwing, and caught exceptions go to the logger.
 * SearchBy turns a search DTO into equality and date-range clauses, while ToEntityList and
 * ToEntityListPaged run queries the caller has already built. The class holds no state, so its
 * methods can be called in any order.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Service for querying InvStoreQtyAudit (historical audit) data.
    /// </summary>
    public class InvStoreQtyAuditService : IPersistenceService<InvStoreQtyAudit>, IDisposable
    {
        /// <summary>
        /// Gets all audit records for a company.
        /// </summary>
        public EntityList<InvStoreQtyAudit> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The try also wraps the connection check, so an exception raised while checking is
            // logged here instead of reaching the caller.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<InvStoreQtyAudit>();
                }
                // This second check reads manager.IsConnected directly; if it is false, control
                // skips the query and falls through to the empty list below.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(InvStoreQtyAudit));
                    query.AddClause(InvStoreQtyAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<InvStoreQtyAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached after a logged exception or when manager.IsConnected was false.
            return new EntityList<InvStoreQtyAudit>();
        }

        public EntityList<InvStoreQtyAudit> SearchBy(PersistenceManager manager,
            IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var audits = new EntityList<InvStoreQtyAudit>();

            // Unlike GetByCompanyCode, this check sits outside any try, so an exception thrown
            // while checking the connection propagates to the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return audits;
            }

            try
            {
                // A null searchParams or any other DTO type skips every filter and returns the
                // empty list without logging anything.
                if (searchParams is InvStoreQtyAuditSearchDTO dto)
                {
                    try
                    {
                        // Counts only the Id, CompanyCode, InvStoreQtyId and InvGroupId clauses;
                        // the later filters add clauses without raising this count.
                        var qualifiers = 0;
                        var query = new RdbQuery(typeof(InvStoreQtyAudit));

                        // Apply search filters

                        if (dto.Id > 0)
                        {
                            // Values of zero or below leave a numeric field unfiltered, so a
                            // default DTO adds no clause for it.
                            query.AddClause(InvStoreQtyAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                            qualifiers++;
                        }

                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                            qualifiers++;
                        }

                        if (dto.InvStoreQtyId > 0)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, dto.InvStoreQtyId);
                            qualifiers++;
                        }

                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                            qualifiers++;
                        }

                        if (dto.QtyTypeId > 0)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.QtyTypeIdEntityColumn, EntityQueryOp.EQ, dto.QtyTypeId);
                        }

                        if (!String.IsNullOrWhiteSpace(dto.DocType))
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.DocTypeEntityColumn, EntityQueryOp.EQ, dto.DocType);
                        }

                        // Both bounds are inclusive, so setting GE to day 1 and LE to day 5 keeps
                        // records created on day 1 through day 5; either bound can be set alone
                        // for an open-ended range.
                        if (dto.CreateDate_GE != null)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, dto.CreateDate_GE);
                        }

                        if (dto.CreateDate_LE != null)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, dto.CreateDate_LE);
                        }

                        // Only a null Increment leaves this field unfiltered; any set value
                        // becomes an equality clause.
                        if (dto.Increment.HasValue)
                        {
                            query.AddClause(InvStoreQtyAuditDataRow.IncrementEntityColumn, EntityQueryOp.EQ, dto.Increment);
                        }

                        // Combine multiple filters with AND operator
                        if (qualifiers > 2)
                        {
                            // For example, Id, CompanyCode and InvGroupId set gives qualifiers of
                            // 3 and adds And. With two counted filters or fewer, no operator is
                            // added here, whatever other clauses exist.
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<InvStoreQtyAudit>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and control falls out to return the still-empty
                        // audits list; the outer catch handles failures outside this inner block.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return audits;
        }

        public EntityList<InvStoreQtyAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<InvStoreQtyAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // The caller's query is used unchanged; if it throws, entityList keeps the empty
                // list created above.
                entityList = PmUtilities.GetEntities<InvStoreQtyAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;

        }
        public EntityList<InvStoreQtyAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<InvStoreQtyAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                
                // Uses GetPages with int.MaxValue as its last argument, where the other methods
                // pass 1 to GetEntities.
                entityList = PmUtilities.GetPages<InvStoreQtyAudit>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null rather than an empty result when not connected or after a logged exception,
        /// so callers must check for null.
        /// </summary>
        public InvStoreQtyAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(InvStoreQtyAudit));
                    query.AddClause(InvStoreQtyAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Filters on Id equality and returns the single entity that
                    // PmUtilities.GetEntity produces for that query.
                    return PmUtilities.GetEntity<InvStoreQtyAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
    }
}
