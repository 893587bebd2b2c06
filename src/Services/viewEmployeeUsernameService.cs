namespace EntityServices.Services
{
    using EntityServices.DTO;
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using RT2_5.Models.Unmapped;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;

    /// <summary>
    /// This is the persitence service for the entity 'viewEmployeeUsername'. Use this class to perform
    /// fetch operations on this entity.
    /// </summary>
    /// <remarks>Entity Name: 'viewEmployeeUsername'; Fileformatversion: '2.1'; Generated Date: '11/19/2024 10:13:46 AM'.</remarks>
    public class viewEmployeeUsernameService : IPersistenceService<viewEmployeeUsername>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Retrieves a specific 'viewEmployeeUsername' for the input attribute, using 'EntityQueryOp.Eq'.
        /// <para>StartDateTime;DateTime:False;False; Length:0</para>
        /// <para>EmployeeId;long:True;True; Length:0</para>
        /// <para>UserName;string:False;False; Length:50</para>
        /// <para>CompanyCode;long:False;False; Length:0</para>
        /// <para>ApplicationCode;long:False;False; Length:0</para>
        /// <para>UpdateBy;string:False;False; Length:40</para>
        /// <para>LastUpdate;DateTime:True;False; Length:0</para>
        /// <para>CreateBy;string:False;False; Length:40</para>
        /// <para>EndDateTime;DateTime:False;False; Length:0</para>
        /// <para>IsActive;bool:False;False; Length:0</para>
        /// <para>TimeZoneCode;Nullable`1:False;False; Length:0</para>
        /// <para>LockEdit;bool:False;False; Length:0</para>
        /// <example>Delegate defination : RetrieveByIntAttributeDelegate(manager, EmployeeId, logger, strategy)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="Id">Target 'Id' value</param>
        /// <param name="logger">The Logger</param>
        /// <param name="strategy"><'QueryStrategy' strategy for fetching the entityList including its expanded relations (if any)</param>
        /// <returns> <'viewEmployeeUsername'>. </returns>
        public viewEmployeeUsername GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Connectivity is checked a second time after the guard above, so IsConnected runs
                // twice on every call.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewEmployeeUsername));
                    query.AddClause(viewEmployeeUsernameDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, Id);
                    // This looks up by EmployeeId and returns null when nothing matches, when not
                    // connected, or on an exception.
                    return manager.GetEntity<viewEmployeeUsername>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// This method will retrieve the entity list from the persistent
        /// store for the attribute 'EmployeeId', and having the specified set of integer values.
        /// </summary>
        /// <param name = "manager">PersistenceManager that encapsulates the underlying persistence API.</param>
        /// <param name = "idList">List of 'EmployeeId' for the query.</param>
        /// <returns> 'EntityList<viewEmployeeUsername>' of viewEmployeeUsername entities. <returns>
        public EntityList<viewEmployeeUsername> GetByIdList(
          PersistenceManager manager,
          System.Collections.Generic.List<long> idList,
          RT2_5.Models.Interfaces.ILoggingService logger,
          IdeaBlade.Persistence.QueryStrategy queryStrategy,
          RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var ret = new EntityList<viewEmployeeUsername>();
            try
            {
                // Split query for performance
                int maxRecords = 50;
                idList = idList.ToList();
                // Ids are batched 50 at a time from a copy, so the caller's list is left unchanged.
                // For example, 75 ids give one batch of 50 and then one of 25.
                while (idList.Count > maxRecords)
                {
                    var listToRetrieve = idList.Take(maxRecords).ToList();
                    idList.RemoveRange(0, maxRecords); // Remove the retrieved records

                    // A batch that fails returns an empty list from the helper, so results may be
                    // missing rows without any exception reaching the caller.
                    ret.AddRange(GetByIdList_retrieve(manager, listToRetrieve, logger, queryStrategy, exCoreInfo));
                }

                // The remainder of zero to 50 ids is always queried, even when the list started
                // out empty.
                ret.AddRange(GetByIdList_retrieve(manager, idList, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return ret;
        }

        /// <summary>
        /// This method will perform the actaul query to the DB
        /// </summary>
        private EntityList<viewEmployeeUsername> GetByIdList_retrieve(
            PersistenceManager manager,
            System.Collections.Generic.List<long> idList,
            RT2_5.Models.Interfaces.ILoggingService logger,
            IdeaBlade.Persistence.QueryStrategy queryStrategy,
            RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var ret = new EntityList<viewEmployeeUsername>();
            try
            {
                var query = new RdbQuery(typeof(viewEmployeeUsername));
                query.AddClause(viewEmployeeUsernameDataRow.EmployeeIdEntityColumn, EntityQueryOp.In, idList);
                ret = PmUtilities.GetEntities<viewEmployeeUsername>(manager, query, queryStrategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return ret;
        }

        /// <summary>
        /// Retrieves a EntityList of 'viewEmployeeUsername' for 'CompanyCode' from the db.
        /// <example>Delegate defination : RetrieveBySearchParamsDelegate(manager, searchParams, logger)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="searchParams">List of DTO objects that contains the the search parameters</param>
        /// <returns>EntityList of 'viewEmployeeUsername'. </returns>
        public EntityList<viewEmployeeUsername> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewEmployeeUsername>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                if (searchParams is viewEmployeeUsernameSearchDTO dto)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewEmployeeUsername));
                        // Company is filtered only when CompanyCode is positive. With no filters
                        // set at all, the query returns every row of the view.
                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(viewEmployeeUsernameDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }

                        if (!string.IsNullOrWhiteSpace(dto.Username))
                        {
                            query.AddClause(viewEmployeeUsernameDataRow.UserNameEntityColumn, EntityQueryOp.EQ, dto.Username);
                        }

                        // ExcludeId leaves out one employee with a not-equal match, which lets
                        // callers look up the same user name held by other employees.
                        if (dto.ExcludeId != null)
                        {
                            query.AddClause(viewEmployeeUsernameDataRow.EmployeeIdEntityColumn, EntityQueryOp.NE, dto.ExcludeId);
                        }

                        // The clauses are added without an explicit operator, and how they are
                        // combined is left to RdbQuery's default.
                        return PmUtilities.GetEntities<viewEmployeeUsername>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// Retrieves a EntityList of 'viewEmployeeUsername' for the input non-primitive expression.
        /// <example>Delegate defination : RetrieveEntitiesDelegate(manager, RdbQuery)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager.</param>
        /// <param name="logger">The Logger</param>
        /// <param name="query">'RdbQuery' query.</param>
        /// <returns> EntityList of 'viewEmployeeUsername'. </returns>
        public EntityList<viewEmployeeUsername> ToEntityList(
            PersistenceManager manager,
            RT2_5.Models.Interfaces.ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewEmployeeUsername>();
            // Unlike the customer service, there is no connection check here. A disconnected
            // manager shows up only as a logged exception and an empty list.
            try
            {
                return PmUtilities.GetEntities<viewEmployeeUsername>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// This will return a list of <see cref="viewEmployeeUsername"/> that has been paginated.
        /// </summary>
        public EntityList<viewEmployeeUsername> ToEntityListPaged(
            PersistenceManager manager,
            RT2_5.Models.Interfaces.ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewEmployeeUsername>();
            // This also has no connection check, and paging failures are logged and return an
            // empty list.
            try
            {
                return PmUtilities.GetPages<viewEmployeeUsername>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return ret;
        }
    }
}
