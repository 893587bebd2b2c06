/*
 * Reads ASPDNSF_Variant entities through a PersistenceManager supplied by the caller. It can fetch
 * one by id, search with a DTO, or run a query the caller built, either plain or paged. Each
 * method first asks PmUtilities.IsConnected about the manager. If the manager is not connected, it
 * logs an info line and returns null or an empty list. Otherwise it runs its query with the
 * caller's QueryStrategy, and an exception thrown while querying is logged rather than rethrown,
 * so the caller gets the same null or empty result. The class keeps no state of its own.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using MailKit.Search;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.ComponentModel.Design;
using System.Data.SqlTypes;
using System.Diagnostics.Eventing;


namespace EntityServices.Services
{
    public class ASPDNSF_VariantService : IPersistenceService<ASPDNSF_Variant>, IDisposable
    {
        /// <summary>
        /// Has nothing to do because the class holds no fields or other resources; implementing
        /// IDisposable only lets instances sit in using blocks.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Builds a one-clause query that matches the Id column against Id and hands it to
        /// manager.GetEntity with the caller's strategy. Null comes back when the manager is
        /// reported as disconnected or when building or running the query throws.
        /// </summary>
        public ASPDNSF_Variant GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(ASPDNSF_Variant));
                    query.AddClause(ASPDNSF_VariantDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<ASPDNSF_Variant>(query, strategy);
                }
                catch (Exception ex)
                {
                    // nameof(GetById) tags the entry with the failing method; control then falls
                    // through to the final return null.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(GetById));
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(GetById));
            }
            return null;
        }

        /// <summary>
        /// Turns an ASPDNSF_VariantSearchDTO into an RdbQuery that gets one equality clause for
        /// each field that is set, and returns the matching variants. Any other DTO type, or null,
        /// fails the type test, skips the query and yields the empty list with no log entry.
        /// </summary>
        public EntityList<ASPDNSF_Variant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so that every early return and failure path
            // hands back a non-null empty list.
            var emptyList = new EntityList<ASPDNSF_Variant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                if (searchParams is ASPDNSF_VariantSearchDTO Params)
                {

                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(ASPDNSF_Variant));

                        // A number counts as set only when it is greater than zero, and a string
                        // only when it is not null, empty or whitespace. Example: CompanyCode 7,
                        // ProductId 0, WebProductId "  " and WebVariantId "V1" add two clauses,
                        // CompanyCode = 7 and WebVariantId = "V1". With nothing set, the query
                        // carries no clause at all.
                        if (Params.CompanyCode > 0)
                        {
                            query.AddClause(ASPDNSF_VariantDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, Params.CompanyCode);
                        }
                        if (Params.ProductId > 0)
                        {
                            query.AddClause(ASPDNSF_VariantDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Params.ProductId);
                        }
                        if (!string.IsNullOrWhiteSpace(Params.WebProductId))
                        {
                            query.AddClause(ASPDNSF_VariantDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, Params.WebProductId);
                        }
                        if (!string.IsNullOrWhiteSpace(Params.WebVariantId))
                        {
                            query.AddClause(ASPDNSF_VariantDataRow.WebVariantIdEntityColumn, EntityQueryOp.EQ, Params.WebVariantId);
                        }

                        // Adds a span along the Product_ASPDNSF_Variant relation so the related
                        // Product entities are fetched together with the variants.
                        query.AddSpan(RT2_5.Models.EntityRelations.Product_ASPDNSF_Variant);
                        return PmUtilities.GetEntities<ASPDNSF_Variant>(manager, query, strategy, 1);

                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(SearchBy));
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(SearchBy));
            }

            return emptyList;
        }

        /// <summary>
        /// Runs a query the caller has already built, with no check of its entity type or clauses,
        /// and returns what PmUtilities.GetEntities yields. It falls back to the empty list when
        /// the manager is disconnected or the call throws.
        /// </summary>
        public EntityList<ASPDNSF_Variant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var emptyList = new EntityList<ASPDNSF_Variant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                return PmUtilities.GetEntities<ASPDNSF_Variant>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(ToEntityList));
            }
            return emptyList;
        }

        /// <summary>
        /// Follows the same flow as ToEntityList but takes a PagedRdbQuery and delegates to
        /// PmUtilities.GetPages, passing int.MaxValue as its last argument.
        /// </summary>
        public EntityList<ASPDNSF_Variant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var emptyList = new EntityList<ASPDNSF_Variant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return emptyList;
            }

            try
            {
                return PmUtilities.GetPages<ASPDNSF_Variant>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, nameof(ToEntityListPaged));
            }
            return emptyList;
        }


    }
}
