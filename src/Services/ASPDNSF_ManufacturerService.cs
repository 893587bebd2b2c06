/*
 * Reads manufacturer entities through a persistence manager that each caller passes in, so the
 * class keeps no state and calls can come in any order. Every public method first calls
 * PmUtilities.IsConnected; when that check fails it logs a message and returns null or an empty
 * list without querying. The single-row lookup builds an id-equality query, search turns the set
 * fields of a search DTO into equality clauses, and the two list methods run a query the caller
 * built, plain or paged. Exceptions are logged and swallowed, so callers get null or an empty list
 * both for a failure and for no match.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;



namespace EntityServices.Services
{
    /// <summary>
    /// Service class for ASPDNSF_Manufacturer entity
    /// </summary>
    public class ASPDNSF_ManufacturerService : IPersistenceService<ASPDNSF_Manufacturer>, IDisposable
    {
        #region Dispose
        /// <summary>
        /// Empty because the class holds no fields; the manager and logger belong to the caller and
        /// are not released here.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Retrieve an ASPDNSF_Manufacturer by id:Long
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="Id">Long id - idEntity</param>
        /// <param name="strategy">Optional QueryStragegy.  If null, database is queried</param>
        /// <returns>ASPDNSF_Manufacturer</returns>        
        public ASPDNSF_Manufacturer GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection check comes before any query is built, so a disconnected manager
            // never reaches GetEntity; the caller gets null, the same value returned when the
            // query throws.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery getByID = new RdbQuery(typeof(ASPDNSF_Manufacturer));
                // One equality clause on the id column; the id goes in as given, so zero or a
                // negative value is still queried rather than rejected.
                getByID.AddClause(ASPDNSF_ManufacturerDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                // The caller's strategy is passed through unchanged to GetEntity, which returns at
                // most one entity of this type.
                return manager.GetEntity<ASPDNSF_Manufacturer>(getByID, strategy);
            }
            catch (Exception ex)
            {
                // Empty strings fill the three context arguments of LogException; returning null
                // here means callers cannot tell a thrown error from a missing row.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// SearchBy method
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="searchParams">DTO input for search parameters</param>
        /// <returns>EntityList of ASPDNSF_Manufacturer</returns>        
        public EntityList<ASPDNSF_Manufacturer> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created first so every exit path, whether not connected, wrong DTO type or a thrown
            // error, returns an empty list rather than null.
            EntityList<ASPDNSF_Manufacturer> entityList = new EntityList<ASPDNSF_Manufacturer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // A null or differently typed searchParams skips the query entirely and returns
                // the empty list without logging anything.
                if (searchParams is ASPDNSF_ManufacturerSearchDTO)
                {
                    try
                    {
                        RdbQuery searchByQuery = new RdbQuery(typeof(ASPDNSF_Manufacturer));

                        var dto = searchParams as ASPDNSF_ManufacturerSearchDTO;

                        // Numeric filters count as set only when above zero, so 0 or a negative
                        // value adds no clause; for example CompanyCode 5 with ManufacturerId 0
                        // filters on company code alone.
                        if (dto.CompanyCode > 0)
                        {
                            searchByQuery.AddClause(ASPDNSF_ManufacturerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }

                        if (dto.ManufacturerId > 0)
                        {
                            searchByQuery.AddClause(ASPDNSF_ManufacturerDataRow.ManufacturerIDEntityColumn, EntityQueryOp.EQ, dto.ManufacturerId);
                        }
                        // Strings that are null, empty or only whitespace add no clause; a set
                        // value must match the column exactly, since the operator is EQ and not a
                        // partial match.
                        if (!string.IsNullOrWhiteSpace(dto.ManufacturerGUID))
                        {
                            searchByQuery.AddClause(ASPDNSF_ManufacturerDataRow.ManufacturerGUIDEntityColumn, EntityQueryOp.EQ, dto.ManufacturerGUID);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.Name))
                        {
                            searchByQuery.AddClause(ASPDNSF_ManufacturerDataRow.NameEntityColumn, EntityQueryOp.EQ, dto.Name);
                        }

                        // If no field was set the query carries no clauses, so it runs without any
                        // filter on this entity type.
                        return PmUtilities.GetEntities<ASPDNSF_Manufacturer>(manager, searchByQuery, strategy);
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
            return entityList;
        }

        /// <summary>
        /// This method executes the provided RdbQuery using a PersistenceManager and QueryStrategy and 
        /// returns an EntityList of this type.
        /// </summary>
        /// <param name="manager">RT2_5Manager object</param>
        /// <param name="query">RdbQuery query object</param>
        /// <param name="strategy">QueryStrategy object</param>
        /// <returns></returns>
        public EntityList<ASPDNSF_Manufacturer> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Manufacturer> entityList = new EntityList<ASPDNSF_Manufacturer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // The caller's query is run as given; this method adds only the connection check
                // and the error handling around it.
                return PmUtilities.GetEntities<ASPDNSF_Manufacturer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// This method executes the provided PagedRdbQuery using a PersistenceManager and QueryStrategy
        /// and returns an EntityList of this type.
        /// </summary>
        /// <param name="manager">RT2_5Manager object</param>
        /// <param name="query">PagedRdbQuery query object</param>
        /// <param name="strategy">QueryStrategy object</param>
        /// <returns></returns>
        public EntityList<ASPDNSF_Manufacturer> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Manufacturer> entityList = new EntityList<ASPDNSF_Manufacturer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // Page size and position come from the PagedRdbQuery the caller set up, not from
                // this method.
                return PmUtilities.GetPages<ASPDNSF_Manufacturer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        #endregion
    }
}
