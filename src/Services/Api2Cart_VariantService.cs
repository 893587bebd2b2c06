/*
 * Reads Api2Cart_Variant entities through a PersistenceManager that callers pass in, holding no
 * state between calls. Each method checks the connection through PmUtilities first, then builds or
 * takes an RdbQuery. On any failure it logs and returns null or an empty list rather than
 * throwing. SearchBy turns an Api2Cart_VariantSearchDTO into equality clauses, so variants can be
 * found by company, by ProductId and by web ids, with inactive rows optionally left out.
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
    public class Api2Cart_VariantService : IPersistenceService<Api2Cart_Variant>, IDisposable
    {
        /// <summary>
        /// Empty because the service holds no fields; the manager passed to each call stays the
        /// caller's.
        /// </summary>
        public void Dispose()
        {
        }


        /// <summary>
        /// Looks up one variant by its Id column. Both a failed connection check and an exception
        /// during the query are logged and end in null.
        /// </summary>
        public Api2Cart_Variant GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    RdbQuery query = new RdbQuery(typeof(Api2Cart_Variant));
                    query.AddClause(Api2Cart_VariantDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<Api2Cart_Variant>(query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, loggingLevel: loggingLevel);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Only an Api2Cart_VariantSearchDTO is used; any other type yields an empty list with no
        /// log. Numeric fields count as set when above zero, and string fields when not null or
        /// whitespace. Example: ProductId 12 with ExcludeInactive true gives ProductId = 12 and
        /// Inactive = false.
        /// </summary>
        public EntityList<Api2Cart_Variant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_Variant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is Api2Cart_VariantSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(Api2Cart_Variant));

                        var dto = searchParams as Api2Cart_VariantSearchDTO;

                        if (dto.CompanyCode > 0)
                            query.AddClause(Api2Cart_VariantDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        if (dto.ProductId > 0)
                            query.AddClause(Api2Cart_VariantDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);

                        if (!String.IsNullOrWhiteSpace(dto.WebProductId))
                            query.AddClause(Api2Cart_VariantDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, dto.WebProductId);

                        if (!String.IsNullOrWhiteSpace(dto.WebVariantId))
                            query.AddClause(Api2Cart_VariantDataRow.WebVariantIdEntityColumn, EntityQueryOp.EQ, dto.WebVariantId);

                        // Inactive rows are filtered only when asked. With ExcludeInactive false,
                        // no clause on Inactive is added, so active and inactive variants both
                        // come back.
                        if (dto.ExcludeInactive)
                            query.AddClause(Api2Cart_VariantDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);

                        // Unlike the product search, no span is added here, so no related entities
                        // are requested with the variants.
                        return PmUtilities.GetEntities<Api2Cart_Variant>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, loggingLevel: loggingLevel);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Runs a query the caller built, unchanged, after the connection check; a failed check or
        /// any exception gives an empty list.
        /// </summary>
        public EntityList<Api2Cart_Variant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_Variant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetEntities<Api2Cart_Variant>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Paged form: hands the caller's PagedRdbQuery to PmUtilities.GetPages with int.MaxValue
        /// as the last argument, and logs failures and returns an empty list.
        /// </summary>
        public EntityList<Api2Cart_Variant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_Variant>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetPages<Api2Cart_Variant>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }
    }
}
