/*
 * Reads Brand entities from a PersistenceManager in several ways: all brands, a search by display
 * name, a single brand by id, or a plain or paged query that the caller builds. Each method checks
 * the connection through PmUtilities.IsConnected. On an exception it logs through the given
 * ILoggingService and returns an empty list or null instead of throwing. The class keeps no state,
 * and everything it needs arrives as parameters on each call.
 */
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public partial class BrandService : Interfaces.IPersistenceService<Brand>
    {
        /// <summary>
        /// Empty because the class has no fields or resources to release.
        /// </summary>
        public void Dispose() { }

        public EntityList<Brand> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    // No clause is added, so this returns every Brand the manager yields under the
                    // strategy, and companyCode does not narrow the result. When not connected or
                    // after a logged error, the method falls through to an empty list.
                    return manager.GetEntities<Brand>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return new EntityList<Brand>();
        }

        public EntityList<Brand> SearchBy(PersistenceManager manager, Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Brand> enList = new EntityList<Brand>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return enList;
            }
            try
            {
                // Any other DTO type runs no query and gets the empty enList.
                if (searchParams is BrandSearchDTO)
                {
                    try
                    {
                        // A blank DisplayName leaves the query with no clauses, so the search
                        // returns every brand. A non-blank name must match exactly, because the
                        // clause uses EQ.
                        BrandSearchDTO searchDTO = (searchParams as BrandSearchDTO);
						//*************** Main Object query **************
						RdbQuery query = new RdbQuery(typeof(Brand));
                        //*************** Query Conditions ***************
                        if (!String.IsNullOrWhiteSpace(searchDTO.DisplayName))
						{ query.AddClause(BrandDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, searchDTO.DisplayName); }
						//*************** Get data *********************************
						return manager.GetEntities<Brand>(query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // An error here is logged once and control drops to the final return of
                        // the empty enList. The outer catch sees only exceptions raised outside
                        // this inner block.
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return enList;
        }

        /// <summary>
        /// Runs the caller's query as given. An empty result can mean no match, no connection or a
        /// logged error.
        /// </summary>
        public EntityList<Brand> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            //******* Declaration of List object *******
            EntityList<Brand> enList = new EntityList<Brand>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return enList;
            }
            try
            {
                return PmUtilities.GetEntities<Brand>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return enList;
        }

        public Brand GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Brand));
                    query.AddClause(BrandDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Returns the brand with this id; when not connected, or after a logged error,
                    // the method returns null.
                    return PmUtilities.GetEntity<Brand>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<Brand> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Brand>();
            }
            try
            {
                // PmUtilities.GetPages runs the paged query. No connection or an error gives an
                // empty list instead.
                return PmUtilities.GetPages<Brand>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Brand>();
        }
    }
}
