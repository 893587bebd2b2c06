/*
 * Loads United_State entities through an IdeaBlade PersistenceManager by id, by optional
 * abbreviation, name and shipping-taxable criteria, or by a plain or paged query built by the
 * caller. Every method checks PmUtilities.IsConnected before it queries. Exceptions are logged and
 * replaced by null or an empty list. GetById is the one method that returns null silently when
 * there is no connection. The class keeps no state between calls.
 */
namespace EntityServices.Services
{
    using System;
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using EntityServices.DTO;

    public class United_StatesService: IPersistenceService<United_State>
    {
        /// <summary>
        /// The class has no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<United_State> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The list is created first, so the no-connection path and the exception path both
            // return a non-null empty list.
            EntityList<United_State> list = new EntityList<United_State>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            // If searchParams is not a United_StatesSearchDTO, SearchParams is null. The first
            // property read below then throws, the exception is logged, and the empty list is
            // returned.
            var SearchParams = searchParams as United_StatesSearchDTO;

            try
            {
                // A text criterion counts only when it is neither null nor whitespace, so "" or "
                // " adds no clause. ShippingIsTaxable is tested only against null, so any value
                // that is set adds a clause. Both text clauses use EQ, which is an exact equality
                // match.
                RdbQuery query = new RdbQuery(typeof(United_State));

                // Add search parameters if they are provided
                if (SearchParams.Abbreviation != null && !string.IsNullOrWhiteSpace(SearchParams.Abbreviation))
                {
                    query.AddClause(United_StateDataRow.AbbreviationEntityColumn, EntityQueryOp.EQ, SearchParams.Abbreviation);
                }

                if (SearchParams.Name != null && !string.IsNullOrWhiteSpace(SearchParams.Name))
                {
                    query.AddClause(United_StateDataRow.NameEntityColumn, EntityQueryOp.EQ, SearchParams.Name);
                }

                if (SearchParams.ShippingIsTaxable != null)
                {
                    query.AddClause(United_StateDataRow.ShippingIsTaxableEntityColumn, EntityQueryOp.EQ, SearchParams.ShippingIsTaxable);
                }

                // The list is replaced only if GetEntities returns; if it throws, the earlier
                // empty list is kept.
                list = PmUtilities.GetEntities<United_State>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy");

            }

            return list;
        }

        public EntityList<United_State> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // The list is preset so the disconnected and failing paths still return a usable empty
            // list.
            EntityList<United_State> list = new EntityList<United_State>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                list = PmUtilities.GetEntities<United_State>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // The exception is logged under "ToEntityList", and the empty list is returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");

            }

            return list;
        }

        /// <summary>
        /// The connection check sits inside the try and has no else branch. A disconnected manager
        /// therefore returns null without the info message that the other methods log.
        /// </summary>
        public United_State GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(United_State));
                    query.AddClause(United_StateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Passes the query through PmUtilities.GetEntity with an extra argument of 1,
                    // rather than calling manager.GetEntity directly.
                    return PmUtilities.GetEntity<United_State>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Uses the same guard as ToEntityList but sends the PagedRdbQuery to PmUtilities.GetPages;
        /// failure gives an empty list, not null.
        /// </summary>
        public EntityList<United_State> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<United_State>();
            }
            try
            {
                return PmUtilities.GetPages<United_State>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<United_State>();
        }
    }
}
