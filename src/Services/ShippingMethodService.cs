/*
 * Loads shipping method entities through a persistence manager by primary key, by a search object,
 * or by a caller-built query, plain or paged. Search fields become equality clauses on the
 * matching columns, added only for fields that hold a value. Every lookup except the short
 * SearchBy overload checks the connection first and logs failures instead of throwing. That
 * overload has no check and lets exceptions reach its caller.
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
    /// <summary>
    /// Failures are logged and give an empty list or null.
    /// </summary>
    public class ShippingMethodService : IPersistenceService<ShippingMethod>
    {
        /// <summary>
        /// Empty because the service holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Unlike SerialNumberService.GetById, the fetch goes through PmUtilities.GetEntity; null
        /// comes back when not connected or after a logged exception.
        /// </summary>
        public ShippingMethod GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // No log line is written when this check fails; the method just returns null.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ShippingMethod));
                    query.AddClause(ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<ShippingMethod>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<ShippingMethod> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var shippingMethods = new EntityList<ShippingMethod>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return shippingMethods;
            }

            try
            {
                // A searchParams of another type, or null, leaves searchDto null, so the first
                // field read throws, and the catch below logs it and returns the empty list.
                var searchDto = searchParams as ShippingMethodSearchDTO;

                var query = new RdbQuery(typeof(ShippingMethod));

                #region -- Search Parameters --
                // Fields at their default add no clause: ids and company codes of 0 or less, null
                // flags and a blank DisplayName. With none set, the query is unfiltered.
                if (searchDto.Id > 0)
                {
                    query.AddClause(ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, searchDto.Id);
                }
                if (searchDto.CompanyCode > 0)
                {
                    query.AddClause(ShippingMethodDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDto.CompanyCode);
                }
                if (searchDto.IsEnabled != null)
                {
                    query.AddClause(ShippingMethodDataRow.IsEnabledEntityColumn, EntityQueryOp.EQ, searchDto.IsEnabled);
                }
                if (searchDto.IsTaxable != null)
                {
                    query.AddClause(ShippingMethodDataRow.IsTaxableEntityColumn, EntityQueryOp.EQ, searchDto.IsTaxable);
                }
                // DisplayName is compared against the Name column, and only as an exact EQ match.
                if (!string.IsNullOrWhiteSpace(searchDto.DisplayName))
                {
                    query.AddClause(ShippingMethodDataRow.NameEntityColumn, EntityQueryOp.EQ, searchDto.DisplayName);
                }

                #endregion

                shippingMethods = PmUtilities.GetEntities<ShippingMethod>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return shippingMethods;
        }

        /// <summary>
        /// Builds the same query as the overload above, but with no connection check, logging or
        /// try block. A wrong-type or null searchParams throws NullReferenceException here, and any
        /// fetch error reaches the caller.
        /// </summary>
        public EntityList<ShippingMethod> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var shippingMethods = new EntityList<ShippingMethod>();
            var searchDto = searchParams as ShippingMethodSearchDTO;
            var query = new RdbQuery(typeof(ShippingMethod));

            #region -- Search Parameters --

            if (searchDto.Id > 0)
            {
                query.AddClause(ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, searchDto.Id);
            }
            if (searchDto.CompanyCode > 0)
            {
                query.AddClause(ShippingMethodDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDto.CompanyCode);
            }
            if (searchDto.IsEnabled != null)
            {
                query.AddClause(ShippingMethodDataRow.IsEnabledEntityColumn, EntityQueryOp.EQ, searchDto.IsEnabled);
            }
            if (searchDto.IsTaxable != null)
            {
                query.AddClause(ShippingMethodDataRow.IsTaxableEntityColumn, EntityQueryOp.EQ, searchDto.IsTaxable);
            }
            if (!string.IsNullOrWhiteSpace(searchDto.DisplayName))
            {
                query.AddClause(ShippingMethodDataRow.NameEntityColumn, EntityQueryOp.EQ, searchDto.DisplayName);
            }

            #endregion

            shippingMethods = PmUtilities.GetEntities<ShippingMethod>(manager, query, strategy, 1);

            return shippingMethods;
        }

        /// <summary>
        /// Runs the caller's query as given; a failed connection check or a logged exception gives
        /// a new empty list.
        /// </summary>
        public EntityList<ShippingMethod> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ShippingMethod>();
            }
            try
            {
                return PmUtilities.GetEntities<ShippingMethod>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ShippingMethod>();
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, fetching through PmUtilities.GetPages with the same
        /// fallbacks.
        /// </summary>
        public EntityList<ShippingMethod> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ShippingMethod>();
            }
            try
            {
                return PmUtilities.GetPages<ShippingMethod>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ShippingMethod>();
        }
    }
}
