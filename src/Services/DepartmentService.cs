/*
 * Reads Department entities through an IdeaBlade PersistenceManager, each method either building
 * an RdbQuery for one kind of lookup (by company, by department code, by a list of codes, by a
 * search DTO) or running a query the caller built, then handing it to PmUtilities or the manager.
 * Most methods first call PmUtilities.IsConnected and, after logging, turn a lost connection or an
 * exception into an empty list or null instead of raising it. The three-argument SearchBy is the
 * one path with neither logging nor a catch. The batch lookup splits an id list and joins the
 * results of one query per batch.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class DepartmentService: IPersistenceService<Department>, IDisposable
    {
        /// <summary>
        /// The service holds no resources, so Dispose does nothing and wrapping the service in a
        /// using block costs nothing.
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Returns every department whose company code equals companyCode, or an empty list when
        /// the manager is not connected or the query throws.
        /// </summary>
        public EntityList<Department> GetByCompanyCode(PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery query = new RdbQuery(typeof(Department));
                    query.AddClause(Department.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return EntityServices.Utilities.PmUtilities.GetEntities<Department>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so control falls through to the empty
                // list below; callers cannot tell a failure from a company with no departments.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Department>();
        }

        /// <summary>
        /// Looks a department up by its department code only, with no company filter, and returns
        /// null when the manager is not connected or the query throws.
        /// </summary>
        public Department GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
           
            try
            {
                if (EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery query = new RdbQuery(typeof(Department));
                    query.AddClause(Department.DepartmentCodeEntityColumn, EntityQueryOp.EQ, Id);
                    // The span names the Department_Category relation, so the related category
                    // data is requested along with the department in the same query.
                    query.AddSpan(EntityRelations.Department_Category);
                    return manager.GetEntity<Department>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
           
        }

        /// <summary>
        /// Loads departments of exCoreInfo.CompanyCode in batches, one query per batch, e.g. 120
        /// ids run as queries of 50, 50 and 20. The caller's idList is left unchanged.
        /// </summary>
        public EntityList<Department> GetByIdList(PersistenceManager manager, List<long> idList, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<Department> retList = new EntityList<Department>();
            try
            {
                // splitCount and the Take count below must stay equal: the loop takes that many
                // ids and removes splitCount, so any difference would skip or repeat ids.
                int splitCount = 50;
                // The copy is what keeps RemoveRange from shrinking the caller's list.
                idList = idList.ToList();
                // Strictly greater than, so a list of exactly 50 ids skips the loop and runs as
                // one query; an empty list also reaches the single final query.
                while (idList.Count > splitCount)
                {
                    var shortList = idList.Take(50).ToList();
                    idList.RemoveRange(0, splitCount);
                    retList.AddRange(GetByIdList_retrieve(manager, shortList, logger, strategy, exCoreInfo));
                }
                // The remainder (20 in the 120-id case, or the whole list when it held 50 or
                // fewer) is queried here.
                retList.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return retList;
        }
        /// <summary>
        /// Runs one query for a single batch, matching both the company code from exCoreInfo and a
        /// department code in idList; a failing batch is logged and contributes an empty list, so
        /// the other batches still return their rows.
        /// </summary>
        private EntityList<Department> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<Department> retList = new EntityList<Department>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(Department));
                query.AddClause(Department.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(Department.DepartmentCodeEntityColumn, EntityQueryOp.In, idList);
                retList = EntityServices.Utilities.PmUtilities.GetEntities<Department>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return retList;
        }

        /// <summary>
        /// Builds a query from a DepartmentSearchDTO; any other DTO type, a lost connection or an
        /// exception yields an empty list.
        /// </summary>
        public EntityList<Department> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Department> retList = new EntityList<Department>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            try
            {
                if (searchParams is EntityServices.DTO.DepartmentSearchDTO)
                {
                    try
                    {
                        // count is incremented for each optional filter but is not read afterwards
                        // in this overload.
                        int count = 0;
                        EntityServices.DTO.DepartmentSearchDTO dto = searchParams as EntityServices.DTO.DepartmentSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(Department));
                        // The company code clause is always added, so results never cross
                        // companies even when every optional field is blank.
                        query.AddClause(Department.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        if (!string.IsNullOrWhiteSpace(dto.DepartmentName))
                        {
                            query.AddClause(Department.DescriptionEntityColumn, EntityQueryOp.EQ, dto.DepartmentName);
                            count++;
                        }
                        // A department code of zero or below means no code filter.
                        if (dto.DepartmentCode > 0)
                        {
                            query.AddClause(Department.DepartmentCodeEntityColumn, EntityQueryOp.EQ, dto.DepartmentCode);
                            count++;
                        }
                        if (dto.ExcludeInactive)
                        {
                            query.AddClause(Department.InactiveEntityColumn, EntityQueryOp.NE, true);
                            count++;
                        }
                        // ExcludeId drops one department code from the results, and only a value
                        // above zero applies it.
                        if (dto.ExcludeId > 0)
                        {
                            query.AddClause(Department.DepartmentCodeEntityColumn, EntityQueryOp.NE, dto.ExcludeId);
                        }
                        // With ExcludeInactive set, the query carries both this clause and the
                        // earlier Inactive NE true clause.
                        if (dto.ExcludeInactive)
                        {
                            query.AddClause(Department.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }
                        return EntityServices.Utilities.PmUtilities.GetEntities<Department>(manager, query, strategy, 1);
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
            return retList;

        }

        /// <summary>
        /// Same company, name, code and inactive filters as the logging overload but without
        /// ExcludeId, without a catch, and checking manager.IsConnected directly, so exceptions
        /// reach the caller and a lost connection returns an empty list silently.
        /// </summary>
        public EntityList<Department> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            EntityList<Department> retList = new EntityList<Department>();
            if (manager.IsConnected == false)
            {
                return retList;
            }
            if (searchParams is EntityServices.DTO.DepartmentSearchDTO)
            {
                int count = 0;
                EntityServices.DTO.DepartmentSearchDTO dto = searchParams as EntityServices.DTO.DepartmentSearchDTO;
                RdbQuery query = new RdbQuery(typeof(Department));
                query.AddClause(Department.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                if (!string.IsNullOrWhiteSpace(dto.DepartmentName))
                {
                    query.AddClause(Department.DescriptionEntityColumn, EntityQueryOp.EQ, dto.DepartmentName);
                    count++;
                }
                if (dto.DepartmentCode > 0)
                {
                    query.AddClause(Department.DepartmentCodeEntityColumn, EntityQueryOp.EQ, dto.DepartmentCode);
                    count++;
                }
                if (dto.ExcludeInactive)
                {
                    query.AddClause(Department.InactiveEntityColumn, EntityQueryOp.NE, true);
                    count++;
                }
                // count reaches 3 only when name, code and ExcludeInactive are all set, and only
                // then is an explicit And operator added.
                if (count > 2)
                {
                    query.AddOperator(EntityBooleanOp.And);
                }
                return EntityServices.Utilities.PmUtilities.GetEntities<Department>(manager, query, strategy, 1);
            }
            return retList;
        }

        /// <summary>
        /// Runs a query the caller built unchanged; only the connection check and the exception
        /// handling are added here.
        /// </summary>
        public EntityList<Department> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
           
            EntityList<Department> retList = new EntityList<Department>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            try
            {
               
                return EntityServices.Utilities.PmUtilities.GetEntities<Department>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retList;
        }

        /// <summary>
        /// Same pattern as ToEntityList, but the PagedRdbQuery goes to PmUtilities.GetPages instead
        /// of GetEntities.
        /// </summary>
        public EntityList<Department> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Department> retList = new EntityList<Department>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            try
            {

                return EntityServices.Utilities.PmUtilities.GetPages<Department>(manager, query, strategy);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retList;

        }
    }
}
