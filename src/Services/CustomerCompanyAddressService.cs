/*
 * Loads CustomerCompanyAddress entities through an IdeaBlade PersistenceManager, either by owning
 * company, by id or by search DTO, or from a query the caller has already built. Each method first
 * checks the manager with PmUtilities.IsConnected, then builds or takes an RdbQuery and runs it
 * under the caller's QueryStrategy. Exceptions are caught and passed to the logger at the caller's
 * logging level instead of being thrown, so callers get an empty list or null. The class holds no
 * state, and Dispose does nothing.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Common;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Services
{
    /// <summary>
    /// CustomerCompanyAddress service for CustomerCompanyAddress Service
    /// </summary>
    public class CustomerCompanyAddressService : IPersistenceService<CustomerCompanyAddress>, IDisposable
    {
        #region IDisposable Members
        /// <summary>
        /// Dispose of the service
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Return the entities of the given company on RDB
        ///</summary>   
        ///<param name="manager">The persistence manager</param>   
        ///<returns>EntityList<CustomerCompanyAddress></returns>   
        public EntityList<CustomerCompanyAddress> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager and a logged exception both fall through to the empty list
            // below, so a caller cannot tell either of them apart from a query that found no
            // matches.
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    // The addresses of the given company's customer companies are returned under
                    // the given strategy.
                    RdbQuery qry = new RdbQuery(typeof(CustomerCompanyAddress));
                    // The subquery follows the CustomerCompany-to-address relation. The
                    // CompanyCode filter therefore applies to the parent CustomerCompany, not to a
                    // column on the address row.
                    qry.AddSubquery(EntityRelations.CustomerCompany_CustomerCompanyAddress).AddClause(CustomerCompanyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<CustomerCompanyAddress>(qry, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // A new, empty list is returned, never null, so callers can iterate the result without
            // a null check.
            return new EntityList<CustomerCompanyAddress>();
        }

        /// <summary>  
        /// Returns an entity of type CustomerCompanyAddress  
        ///</summary>
        ///<param name="manager">The persistence manager</param>
        ///<param name="id">Id</param> 
        ///<returns>CustomerCompanyAddress</returns>
        public CustomerCompanyAddress GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected, nothing is logged here. SearchBy and the
                // query helpers log an info message in that case.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery qry = new RdbQuery(typeof(CustomerCompanyAddress));

                    qry.AddClause(CustomerCompanyAddressDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                    return  manager.GetEntity<CustomerCompanyAddress>(qry, strategy); 
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Null is returned when the manager is not connected or when an exception was logged.
            return null;
        }

        /// <summary>
        /// Search entities on RDB
        ///</summary>   
        ///<param name="manager">The persistence manager</param>
        ///<param name="searchParams">Search Criteria</param>   
        ///<returns>EntityList<CustomerCompanyAddress></returns>   
        public EntityList<CustomerCompanyAddress> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CustomerCompanyAddress> retval = new EntityList<CustomerCompanyAddress>();

            // This connection check sits outside the try blocks. Any exception raised by
            // IsConnected itself propagates from SearchBy and is not logged here.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }

            try
            {
                #region SearchDTO
                // The only search type handled is CustomerCompanyAddressSearchDTO. Any other
                // IDataTransmissionObject, or null, skips this block and yields the empty list.
                if (searchParams is DTO.CustomerCompanyAddressSearchDTO)
                {
                    try
                    {
                        DTO.CustomerCompanyAddressSearchDTO searchDto = searchParams as DTO.CustomerCompanyAddressSearchDTO;

                        RdbQuery qry = new RdbQuery(typeof(CustomerCompanyAddress));

                        // Both criteria are optional. A CustomerCompanyId of 0 or less adds no
                        // clause, and neither does a null or whitespace Address1. For example,
                        // CustomerCompanyId 5 with Address1 "Main St" adds two clauses, while 0
                        // with a blank address leaves the query with no filter at all.
                        if (searchDto.CustomerCompanyId > 0)
                        {
                            qry.AddClause(CustomerCompanyAddressDataRow.CustomerCompanyIdEntityColumn, EntityQueryOp.EQ, searchDto.CustomerCompanyId);
                        }
                        if (!string.IsNullOrWhiteSpace(searchDto.Address1))
                        {
                            // Address1 is compared with EQ, so only an exact value matches, not a
                            // partial one.
                            qry.AddClause(CustomerCompanyAddressDataRow.Address1EntityColumn, EntityQueryOp.EQ, searchDto.Address1);
                        }
                        return manager.GetEntities<CustomerCompanyAddress>(qry, strategy);
                    }
                    catch (Exception ex)
                    {
                        // This inner catch handles failures while building or running the search
                        // query. The outer catch below covers anything else thrown inside the
                        // outer try.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retval;
        }
        #endregion

        #region Query Helpers

        /// <summary>
        /// Run a query and return the resulting EntityList CustomerCompanyAddress
        /// </summary>
        /// <param name="query"></param>
        /// <returns>EntityList<CustomerCompanyAddress></returns>
        public EntityList<CustomerCompanyAddress> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CustomerCompanyAddress> retval = new EntityList<CustomerCompanyAddress>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }

            try
            {
                // The caller's query is run exactly as given, with no clauses added, through
                // PmUtilities.GetEntities rather than calling manager.GetEntities directly.
                return PmUtilities.GetEntities<CustomerCompanyAddress>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retval;
        }
        /// <summary>
        /// Works like ToEntityList but takes a PagedRdbQuery and fetches through
        /// PmUtilities.GetPages, passing int.MaxValue as the last argument. It also returns an
        /// empty list when the manager is not connected or an exception is logged.
        /// </summary>
        public EntityList<CustomerCompanyAddress> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CustomerCompanyAddress> retval = new EntityList<CustomerCompanyAddress>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }

            try
            {
                return PmUtilities.GetPages<CustomerCompanyAddress>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retval;
        }

        #endregion
    }
}
