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
    using IdeaBlade.Util;

    /// <summary>
    /// This is the persitence service for the entity 'ViewCustomerLite'. Use this class to perform
    /// fetch operations on this entity.
    /// </summary>
    /// <remarks>Entity Name: 'ViewCustomerLite'; Fileformatversion: '2.1'; Generated Date: '7/8/2024 6:28:47 PM'.</remarks>
    public class viewCustomerLiteService : IPersistenceService<viewCustomerLite>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Retrieves a EntityList of 'ViewCustomerLite' for the 'viewCustomerLite CompanyCode' property value.
        /// <example>Delegate defination : RetrieveByAttributeDelegate(manager, CompanyCode, logger, strategy)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="companyCode">Target 'CompanyCode' value</param>
        /// <param name="logger">The Logger</param>
        /// <param name="strategy">'QueryStrategy' strategy for fetching the entityList including its expanded relations (if any)</param>
        /// <returns> EntityList of 'viewCustomerLite'. </returns>
        public EntityList<viewCustomerLite> GetByCompanyCode(
            PersistenceManager manager,
            long companyCode,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                // The utility check logs its own details first, and then a not-connected message
                // is logged here. In that case the caller gets an empty list, never null.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewCustomerLite>();
                }

                // This repeats the connection test on the manager itself. If it is false here,
                // control drops to the empty list at the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewCustomerLite));
                    query.AddClause(viewCustomerLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewCustomerLite>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewCustomerLite>();
        }

        /// <summary>
        /// Retrieves a specific 'ViewCustomerLite' for the input attribute, using 'EntityQueryOp.Eq'.
        /// <para>CustomerCode;long:false;PrimaryKey:False;AllowNull: False</para>
        /// <example>Delegate defination : RetrieveByIntAttributeDelegate(manager, CustomerCode, logger, strategy)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="id">Target 'Id' value</param>
        /// <param name="logger">The Logger</param>
        /// <param name="strategy"><'QueryStrategy' strategy for fetching the entityList including its expanded relations (if any)</param>
        /// <returns> <'viewCustomerLite'>. </returns>
        public viewCustomerLite GetById(
            PersistenceManager manager,
            long id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewCustomerLite));
                    query.AddClause(viewCustomerLiteDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, id);
                    // The match is on CustomerCode, not on a separate id column. The result is
                    // null when no row matches, when not connected, or on error.
                    return manager.GetEntity<viewCustomerLite>(query, strategy);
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
        /// store for the attribute 'CustomerCode', and having the specified set of integer values.
        /// </summary>
        /// <param name = "manager">PersistenceManager that encapsulates the underlying persistence API.</param>
        /// <param name = "idList">List of 'CustomerCode' for the query.</param>
        /// <returns> 'EntityList<viewCustomerLite>' of viewCustomerLite entities. <returns>
        public EntityList<viewCustomerLite> GetByCustomerCodeList(
          PersistenceManager manager,
          System.Collections.Generic.List<long> idList,
          RT2_5.Models.Interfaces.ILoggingService logger,
          IdeaBlade.Persistence.QueryStrategy strategy,
          RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var ret = new EntityList<viewCustomerLite>();
            try
            {
                // Split query for performance
                int maxRecords = 50;
                idList = idList.ToList();
                // Ids are sent in batches of at most 50 so each IN clause stays small. For
                // example, 120 ids give batches of 50, 50 and 20.
                while (idList.Count > maxRecords)
                {
                    var listToRetrieve = idList.Take(maxRecords).ToList();
                    idList.RemoveRange(0, maxRecords); // Remove the retrieved records

                    // A failed batch is logged inside the helper and returns an empty list, so the
                    // remaining batches still run and the result can be partial without the caller
                    // knowing.
                    ret.AddRange(GetByCustomerCodeList_retrieve(manager, listToRetrieve, logger, strategy, exCoreInfo));
                }

                // This sends whatever is left, from zero up to 50 ids. If the input list is empty
                // it still makes one query, with an empty IN list.
                ret.AddRange(GetByCustomerCodeList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // All errors are swallowed here, so the method always returns a list, which may
                // hold rows from the batches already fetched.
                logger.LogException(ex, exCoreInfo, false);
            }

            return ret;
        }

        /// <summary>
        /// This method will perform the actaul query to the DB
        /// </summary>
        private EntityList<viewCustomerLite> GetByCustomerCodeList_retrieve(
            PersistenceManager manager,
            System.Collections.Generic.List<long> idList,
            RT2_5.Models.Interfaces.ILoggingService logger,
            IdeaBlade.Persistence.QueryStrategy strategy,
            RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var ret = new EntityList<viewCustomerLite>();
            try
            {
                var query = new RdbQuery(typeof(viewCustomerLite));
                // The list passed here is either a copy from Take or the remainder of the copied
                // list, and it is never larger than 50 entries.
                query.AddClause(viewCustomerLiteDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, idList);
                ret = PmUtilities.GetEntities<viewCustomerLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return ret;
        }

        /// <summary>
        /// Retrieves a EntityList of 'ViewCustomerLite' for 'CompanyCode' from the db.
        /// <example>Delegate defination : RetrieveBySearchParamsDelegate(manager, searchParams, logger)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="searchParams">List of DTO objects that contains the the search parameters</param>
        /// <returns>EntityList of 'viewCustomerLite'. </returns>
        public EntityList<viewCustomerLite> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewCustomerLite>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // Any other DTO type falls through, and the method returns an empty list without
                // logging anything.
                if (searchParams is CustomerSearchDTO dto)
                {
                    try
                    {
                        int iParamCount = 0;
                        var query = new RdbQuery(typeof(viewCustomerLite));

                        // The company filter is always applied, even when CompanyCode is zero. The
                        // counter below leaves it out, so it tracks only the optional filters.
                        query.AddClause(viewCustomerLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        // A CustomerCode of zero means no customer filter. Blank or whitespace
                        // names and ids below are also treated as not given.
                        if (dto.CustomerCode != 0)
                        {
                            query.AddClause(viewCustomerLiteDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                            iParamCount++;
                        }

                        if (!string.IsNullOrWhiteSpace(dto.FirstName))
                        {
                            query.AddClause(viewCustomerLiteDataRow.FirstNameEntityColumn, EntityQueryOp.EQ, dto.FirstName);
                            iParamCount++;
                        }

                        if (!string.IsNullOrWhiteSpace(dto.LastName))
                        {
                            query.AddClause(viewCustomerLiteDataRow.LastNameEntityColumn, EntityQueryOp.EQ, dto.LastName);
                            iParamCount++;
                        }

                        if (!string.IsNullOrWhiteSpace(dto.CustomerId))
                        {
                            query.AddClause(viewCustomerLiteDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, dto.CustomerId);
                            iParamCount++;
                        }

                        // When ExcludeInactive is false, inactive customers are included as well.
                        // The flag adds no clause of its own.
                        if (dto.ExcludeInactive)
                        {
                            query.AddClause(viewCustomerLiteDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            iParamCount++;
                        }
                        
                        // The extra And operator is added only when more than two optional filters
                        // were used. Together with the company clause, that means four or more
                        // clauses in total.
                        if (iParamCount > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<viewCustomerLite>(manager, query, strategy);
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
        /// Retrieves a EntityList of 'ViewCustomerLite' for the input non-primitive expression.
        /// <example>Delegate defination : RetrieveEntitiesDelegate(manager, RdbQuery)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager.</param>
        /// <param name="logger">The Logger</param>
        /// <param name="query">'RdbQuery' query.</param>
        /// <returns> EntityList of 'viewCustomerLite'. </returns>
        public EntityList<viewCustomerLite> ToEntityList(
            PersistenceManager manager,
            RT2_5.Models.Interfaces.ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewCustomerLite>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // The caller's query runs exactly as given, and any failure is logged and returns
                // an empty list.
                return PmUtilities.GetEntities<viewCustomerLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// This will return a list of <see cref="viewCustomerLite"/> that has been paginated.
        /// </summary>
        public EntityList<viewCustomerLite> ToEntityListPaged(
            PersistenceManager manager,
            RT2_5.Models.Interfaces.ILoggingService logger,
            PagedRdbQuery paged,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewCustomerLite>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // Paging is delegated entirely to PmUtilities.GetPages. Failures are logged and
                // turn into an empty list.
                return PmUtilities.GetPages<viewCustomerLite>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return ret;
        }
    }
}
