/*
 * Reads viewDepartmentTransaction rows through an IdeaBlade PersistenceManager, either by company
 * code, from a search DTO, or from a query the caller has already built. GetByCompanyCode,
 * SearchBy and ToEntityList each check the connection with PmUtilities.IsConnected first. They
 * then build or receive an RdbQuery on the view type and hand it, with the caller's QueryStrategy,
 * to PmUtilities.GetEntities. Failures are reported through the passed ILoggingService and end in
 * an empty EntityList rather than a thrown exception, so an empty list can mean either no matches
 * or an error.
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
    public class viewDepartmentTransactionService : IPersistenceService<viewDepartmentTransaction>
    {
        /// <summary>
        /// The class holds no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<viewDepartmentTransaction> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager is logged at info level and answered with a new empty
                // list instead of null.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewDepartmentTransaction>();
                }
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewDepartmentTransaction));
                    // Only rows whose CompanyCode equals the argument are fetched; unlike in
                    // SearchBy, a companyCode of 0 is not skipped here but queried literally.
                    query.AddClause(viewDepartmentTransactionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewDepartmentTransaction>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query is logged with empty message fields and falls
                // through to the empty list below.
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return new EntityList<viewDepartmentTransaction>();
        }

        public viewDepartmentTransaction GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewDepartmentTransaction> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewDepartmentTransaction> result = new EntityList<viewDepartmentTransaction>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                // A null searchParams or one of any other DTO type skips the query, and the empty
                // result list is returned.
                if (searchParams is viewDepartmentTransactionSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewDepartmentTransaction));
                        viewDepartmentTransactionSearchDTO passedParams = searchParams as viewDepartmentTransactionSearchDTO;
                        // Each filter is added only when it is set, so a CompanyCode of 0 or less,
                        // a null EndDate and a blank Department add nothing, and a DTO with none
                        // set queries every row of the view. For example, CompanyCode 12 with
                        // Department "Sales" and no EndDate gives two clauses.
                        if (passedParams.CompanyCode > 0)
                        {
                            query.AddClause(viewDepartmentTransactionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, passedParams.CompanyCode);
                        }
                        if (passedParams.EndDate != null)
                        {
                            // EndDate acts as a lower bound: GE keeps rows whose EndDate is on or
                            // after the given value.
                            query.AddClause(viewDepartmentTransactionDataRow.EndDateEntityColumn, EntityQueryOp.GE, passedParams.EndDate);
                        }
                        if (!string.IsNullOrWhiteSpace(passedParams.Department))
                        {
                            query.AddClause(viewDepartmentTransactionDataRow.DepartmentEntityColumn, EntityQueryOp.EQ, passedParams.Department);
                        }
                        return PmUtilities.GetEntities<viewDepartmentTransaction>(manager, query, strategy);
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
            return result;
        }

        /// <summary>
        /// Runs a query the caller has already built, so which clauses it carries is up to the
        /// caller; errors are logged and yield the empty list.
        /// </summary>
        public EntityList<viewDepartmentTransaction> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewDepartmentTransaction> result = new EntityList<viewDepartmentTransaction>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetEntities<viewDepartmentTransaction>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        public EntityList<viewDepartmentTransaction> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return new EntityList<viewDepartmentTransaction>();
        }
    }
}
