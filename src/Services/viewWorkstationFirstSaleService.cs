using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Service layer for viewWorkstationFirstSale.
    /// </summary>
    public class viewWorkstationFirstSaleService : IPersistenceService<viewWorkstationFirstSale>
    {
        #region IPersistenceService

        /// <summary>
        /// The service keeps no fields, so instances carry no state between calls and there is
        /// nothing to release.
        /// </summary>
        public void Dispose()
        {
            // Rien à faire ici, mais à implémenter si la classe utilise des ressources non gérées
        }

        /// <summary>
        /// Id is compared with WorkstationId. The result is null when the manager is disconnected
        /// or when the query throws.
        /// </summary>
        public viewWorkstationFirstSale GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Vérifier la connexion
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Construire la requête
                RdbQuery query = new RdbQuery(typeof(viewWorkstationFirstSale));

                // Add the clauses
                query.AddClause(viewWorkstationFirstSaleDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);

                // Extraire l'entité depuis le PersistenceManager
                return manager.GetEntity<viewWorkstationFirstSale>(query, strategy);
            }
            catch (Exception ex)
            {
                // log exception
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Disconnection and failure both yield null, so a null result does not tell the
                // caller which one happened.
                return null;
            }
        }

        /// <summary>
        /// Recherche les viewWorkstationFirstSale selon les critères fournis.
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="searchParams">Critères de la recherche</param>
        /// <param name="logger">Logger à utiliser en cas d'erreur</param>
        /// <param name="strategy">Stratégie de méthode d'accès aux données</param>
        /// <param name="loggingLevel">Niveau du logging; null: utilisera le dernier niveau de abonné sinon "DEBUG" ou "INFO"</param>
        /// <returns>Une Entity list de viewWorkstationFirstSale contenant les éléments trouvés</returns>
        public EntityList<viewWorkstationFirstSale> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // La liste retournée par cette méthode est initialement vide
            EntityList<viewWorkstationFirstSale> viewWorkstationFirstSale_list = new EntityList<viewWorkstationFirstSale>();

            // Checked before any query is built, so a disconnected manager is logged at info level
            // and gives the empty list.
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationFirstSale_list;
            }

            // Extraire le query depuis le searchParam de type viewWorkstationFirstSaleSearchDTO
            try
            {
                // Any other DTO type, or null, skips the query and returns the empty list without
                // logging.
                if (searchParams is DTO.viewWorkstationFirstSaleSearchDTO)
                {
                    try
                    {
                        RdbQuery viewWorkstationFirstSaleQuery = new RdbQuery(typeof(viewWorkstationFirstSale));
                        var viewWorkstationFirstSaleSearchDTO = searchParams as DTO.viewWorkstationFirstSaleSearchDTO;
                        return PmUtilities.GetEntities<viewWorkstationFirstSale>(manager, viewWorkstationFirstSaleQuery, strategy);
                    }
                    catch (Exception ex)
                    {
                        // A failure while running the query is logged and falls through to the
                        // empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationFirstSale_list;
        }

        public EntityList<viewWorkstationFirstSale> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // La liste retournée par cette méthode est initialement vide
            EntityList<viewWorkstationFirstSale> viewWorkstationFirstSale_list = new EntityList<viewWorkstationFirstSale>();

            // The connection is checked before the caller's query runs. A disconnected manager
            // gives the empty list, and so does a failing query.
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationFirstSale_list;
            }

            try
            {
                viewWorkstationFirstSale_list = PmUtilities.GetEntities<viewWorkstationFirstSale>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationFirstSale_list;
        }

        public EntityList<viewWorkstationFirstSale> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // La liste retournée par cette méthode est initialement vide
            EntityList<viewWorkstationFirstSale> viewWorkstationFirstSale_list = new EntityList<viewWorkstationFirstSale>();

            // This is the paged counterpart of ToEntityList, with the same connection check and
            // the same empty-on-failure result.
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationFirstSale_list;
            }

            try
            {
                viewWorkstationFirstSale_list = PmUtilities.GetPages<viewWorkstationFirstSale>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationFirstSale_list;
        }

        #endregion
    }
}
