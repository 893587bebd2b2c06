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
    /// Service layer for viewWorkstationDrawerIsOpen.
    /// </summary>
    public class viewWorkstationDrawerIsOpenService : IPersistenceService<viewWorkstationDrawerIsOpen>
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
        public viewWorkstationDrawerIsOpen GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                RdbQuery query = new RdbQuery(typeof(viewWorkstationDrawerIsOpen));

                // Add the clauses
                query.AddClause(viewWorkstationDrawerIsOpenDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);

                // Extraire l'entité depuis le PersistenceManager
                return PmUtilities.GetEntity<viewWorkstationDrawerIsOpen>(manager, query, strategy);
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
        /// Recherche les viewWorkstationDrawerIsOpen selon les critères fournis.
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="searchParams">Critères de la recherche</param>
        /// <param name="logger">Logger à utiliser en cas d'erreur</param>
        /// <param name="strategy">Stratégie de méthode d'accès aux données</param>
        /// <param name="loggingLevel">Niveau du logging; null: utilisera le dernier niveau de abonné sinon "DEBUG" ou "INFO"</param>
        /// <returns>Une Entity list de viewWorkstationDrawerIsOpen contenant les éléments trouvés</returns>
        public EntityList<viewWorkstationDrawerIsOpen> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // La liste retournée par cette méthode est initialement vide
            EntityList<viewWorkstationDrawerIsOpen> viewWorkstationDrawerIsOpen_list = new EntityList<viewWorkstationDrawerIsOpen>();

            // Checked before any query is built, so a disconnected manager is logged at info level
            // and gives the empty list.
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationDrawerIsOpen_list;
            }

            // Extraire le query depuis le searchParam de type viewWorkstationDrawerIsOpenSearchDTO
            try
            {
                // Any other DTO type, or null, skips the query and returns the empty list without
                // logging.
                if (searchParams is DTO.viewWorkstationDrawerIsOpenSearchDTO)
                {
                    try
                    {
                        RdbQuery viewWorkstationDrawerIsOpenQuery = new RdbQuery(typeof(viewWorkstationDrawerIsOpen));

                        var viewWorkstationDrawerIsOpenSearchDTO = searchParams as DTO.viewWorkstationDrawerIsOpenSearchDTO;
                        // Only a positive WorkstationId filters. A value of zero or below leaves
                        // the query without clauses, so it returns the row of every workstation.
                        if (viewWorkstationDrawerIsOpenSearchDTO.WorkstationId > 0)
                        {
                            viewWorkstationDrawerIsOpenQuery.AddClause(viewWorkstationDrawerIsOpenDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, viewWorkstationDrawerIsOpenSearchDTO.WorkstationId);
                        }

                        return PmUtilities.GetEntities<viewWorkstationDrawerIsOpen>(manager, viewWorkstationDrawerIsOpenQuery, strategy);
                    }
                    catch (Exception ex)
                    {
                        // A failure while building or running the query is logged and falls
                        // through to the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationDrawerIsOpen_list;
        }

        public EntityList<viewWorkstationDrawerIsOpen> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // La liste retournée par cette méthode est initialement vide
            EntityList<viewWorkstationDrawerIsOpen> viewWorkstationDrawerIsOpen_list = new EntityList<viewWorkstationDrawerIsOpen>();

            // The connection is checked before the caller's query runs. A disconnected manager
            // gives the empty list, and so does a failing query.
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationDrawerIsOpen_list;
            }

            try
            {
                viewWorkstationDrawerIsOpen_list = PmUtilities.GetEntities<viewWorkstationDrawerIsOpen>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationDrawerIsOpen_list;
        }

        public EntityList<viewWorkstationDrawerIsOpen> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // La liste retournée par cette méthode est initialement vide
            EntityList<viewWorkstationDrawerIsOpen> viewWorkstationDrawerIsOpen_list = new EntityList<viewWorkstationDrawerIsOpen>();

            // This is the paged counterpart of ToEntityList, with the same connection check and
            // the same empty-on-failure result.
            if (false == PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationDrawerIsOpen_list;
            }

            try
            {
                viewWorkstationDrawerIsOpen_list = PmUtilities.GetPages<viewWorkstationDrawerIsOpen>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationDrawerIsOpen_list;
        }

        #endregion
    }
}
