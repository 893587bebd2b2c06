/*
 * Reads Material entities through an IdeaBlade PersistenceManager to fulfil
 * IPersistenceService<Material>. Each method first calls PmUtilities.IsConnected. It then builds
 * an RdbQuery, or takes one from the caller, and runs it through PmUtilities or the manager with
 * the caller's QueryStrategy. Most methods write an info line when the manager is not connected.
 * Exceptions raised inside a method's try block go to logger.LogException, so the caller gets an
 * empty EntityList or null instead. No state is kept between calls.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;
using EntityServices.Interfaces;


namespace EntityServices.Services
{
    public partial class MaterialService : IPersistenceService<Material>, IDisposable
    {
        /// <summary>
        /// Has an empty body, so disposing the service releases nothing and calls may come in any
        /// order.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns an empty list, never null, when not connected or when the fetch throws.
        /// </summary>
        public EntityList<Material> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // The connection check sits inside the try, so an exception from
                // PmUtilities.IsConnected is logged here rather than reaching the caller.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                    return new EntityList<Material>();
                }

                // This checks the manager's own IsConnected property as well; if it reads false,
                // control falls to the empty list at the end.
                if (manager.IsConnected)
                {
                    // Fetches Material entities using the strategy alone, with no clause added.
                    return manager.GetEntities<Material>(strategy);
                }
            }
            catch (Exception ex)
            {
                // The three empty strings fill LogException's extra text arguments.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached after a logged exception or when manager.IsConnected was false.
            return new EntityList<Material>();
        }

        /// <summary>
        /// Runs only for a MaterialSearchDTO; any other DTO gives an empty list without a query.
        /// </summary>
        public EntityList<Material> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Material> values = new();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return values;
            }

            try
            {
                // A null searchParams fails this type test, so it also yields the empty list.
                if (searchParams is MaterialSearchDTO)
                {
                    try
                    {
                        int andParamCount = 0;

                        MaterialSearchDTO? searchParam = searchParams as MaterialSearchDTO;

                        RdbQuery query = new(typeof(Material));

                        // A DisplayName of "Steel" adds one EQ clause on the Material column.
                        // Null, "" or "   " adds none.
                        if (!string.IsNullOrWhiteSpace(searchParam.DisplayName))
                        {
                            query.AddClause(MaterialDataRow.MaterialEntityColumn, EntityQueryOp.EQ, searchParam.DisplayName);
                            andParamCount++;
                        }

                        // With no clause added, the query selects Materials without any filter,
                        // limited only by the strategy.
                        return PmUtilities.GetEntities<Material>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // After this inner catch logs, control leaves both try blocks and returns
                        // the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return values;
        }

        /// <summary>
        /// Runs the caller's query unchanged. It only adds the connection check and the exception
        /// logging around PmUtilities.GetEntities.
        /// </summary>
        public EntityList<Material> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Material> values = new();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return values;
            }

            try
            {
                return PmUtilities.GetEntities<Material>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return values;
        }

        /// <summary>
        /// Matches the Material column exactly against materials. It returns null when not
        /// connected or when the query throws.
        /// </summary>
        public Material GetByMaterialName(PersistenceManager manager, long companyCode, long invGroupId, string materials, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new(typeof(Material));
                query.AddClause(MaterialDataRow.MaterialEntityColumn, EntityQueryOp.EQ, materials);
                // This goes to manager.GetEntity directly, unlike GetById, which goes through
                // PmUtilities.GetEntity.
                return manager.GetEntity<Material>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// When not connected, this method writes no info line of its own and returns null.
        /// </summary>
        public Material GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Material));
                    query.AddClause(MaterialDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // The 1 is passed through to PmUtilities.GetEntity as given.
                    return PmUtilities.GetEntity<Material>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Page size and position come from the PagedRdbQuery itself. A failed or disconnected call
        /// yields an empty list.
        /// </summary>
        public EntityList<Material> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Material>();
            }
            try
            {
                return PmUtilities.GetPages<Material>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Material>();
        }
    }
}
