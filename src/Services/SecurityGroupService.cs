/*
 * Reads SecurityGroup entities through an IdeaBlade PersistenceManager. Each call builds an
 * RdbQuery and runs it through PmUtilities or through the manager itself. Most methods first ask
 * PmUtilities.IsConnected; when it says no, they log an info message at the caller's loggingLevel
 * and return an empty list or null instead of querying. Exceptions are caught and passed to the
 * logger, so callers get an empty result or null rather than an error. UnsafeSearchBy alone skips
 * both the connection check and the catch. The class has no fields, so every call depends only on
 * its arguments.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Threading.Tasks;


namespace EntityServices.Services
{
    public class SecurityGroupService : IPersistenceService<SecurityGroup>, IDisposable
    {

        /// <summary>
        /// Returns the SecurityGroups whose company code equals companyCode, or an empty list when
        /// the manager is reported disconnected or the query throws.
        /// </summary>
        public EntityList<SecurityGroup> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<SecurityGroup>();
                }
                // After the helper check passes, the manager's own IsConnected is read again; if
                // that is false, control falls to the empty list at the end with no log entry.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(SecurityGroup));
                    query.AddClause(SecurityGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<SecurityGroup>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // The connection check sits inside this try, so a failure there is also logged and
                // turned into the empty list below.
                logger.LogException(ex);
            }

            return new EntityList<SecurityGroup>();
        }

        /// <summary>
        /// Only a SecurityGroupSearchDTO is honoured: any other DTO type, or null, fails the is
        /// test and the empty result is returned. Only CompanyCode is read from the DTO, as an
        /// equality filter, so CompanyCode 7 selects the groups of company 7.
        /// </summary>
        public EntityList<SecurityGroup> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<SecurityGroup>();

            // Unlike GetByCompanyCode, this check sits outside the try, so an exception from
            // PmUtilities.IsConnected or the info log reaches the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is SecurityGroupSearchDTO)
                {
                    try
                    {
                        var securityGroupSearchParams = searchParams as SecurityGroupSearchDTO;

                        var query = new RdbQuery(typeof(SecurityGroup));
                        query.AddClause(SecurityGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, securityGroupSearchParams.CompanyCode);
                        return PmUtilities.GetEntities<SecurityGroup>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Query failures are caught here, so the outer handler below only sees
                        // exceptions raised outside this block, such as one thrown by this
                        // LogException call.
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Runs the same company-code query as SearchBy without a connection check or any catch, so
        /// query exceptions reach the caller; a non-matching or null DTO still yields an empty
        /// list.
        /// </summary>
        public EntityList<SecurityGroup> UnsafeSearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            EntityList<SecurityGroup> result = new EntityList<SecurityGroup>();
            if (searchParams is SecurityGroupSearchDTO)
            {
                var securityGroupSearchParams = searchParams as SecurityGroupSearchDTO;
                var query = new RdbQuery(typeof(SecurityGroup));
                query.AddClause(SecurityGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, securityGroupSearchParams.CompanyCode);
                return PmUtilities.GetEntities<SecurityGroup>(manager, query, strategy, 1);
            }
            return result;
        }

        /// <summary>
        /// Runs a query built by the caller and returns whatever PmUtilities.GetEntities yields, or
        /// an empty list when disconnected or when the query throws.
        /// </summary>
        public EntityList<SecurityGroup> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SecurityGroup> result = new EntityList<SecurityGroup>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                result = PmUtilities.GetEntities<SecurityGroup>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Starts a fetch and returns a fresh Guid that was handed to GetEntitiesAsync with the
        /// query, or Guid.Empty if starting the fetch threw. There is no connection check. The task
        /// completes once the GetEntitiesAsync call returns, so the entities are not part of this
        /// result.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                var queryId = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<SecurityGroup>(query, strategy, queryId);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex);
                    return Guid.Empty;
                }
                return queryId;
            });
        }

        /// <summary>
        /// The class has no fields, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Looks up one group by Id and returns what GetEntity yields, or null when disconnected or
        /// on error.
        /// </summary>
        public SecurityGroup GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                var query = new RdbQuery(typeof(SecurityGroup));
                query.AddClause(SecurityGroupDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                // The span asks for the group's SecurityGroupPermission rows in the same fetch, so
                // they load along with the group.
                query.AddSpan(EntityRelations.SecurityGroup_SecurityGroupPermission);
                return manager.GetEntity<SecurityGroup>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: the PagedRdbQuery goes to PmUtilities.GetPages
        /// unchanged, and both the disconnected and the error case give an empty list.
        /// </summary>
        public EntityList<SecurityGroup> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SecurityGroup>();
            }
            try
            {
                return PmUtilities.GetPages<SecurityGroup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // This overload also records the caller's loggingLevel with the exception, which
                // the other catches in this class do not.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<SecurityGroup>();
        }
    }
}
