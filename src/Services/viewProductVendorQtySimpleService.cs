/*
 * Reads rows of the viewProductVendorQtySimple view through an IdeaBlade PersistenceManager,
 * filtered by company code, vendor id or product-vendor id, or run from a query the caller builds,
 * paged or not. The filtering methods build an RdbQuery with one equality clause and hand it to
 * PmUtilities or to the manager itself. Exceptions go to the supplied ILoggingService and are
 * turned into an empty list, null or Guid.Empty, so callers see failure as an empty result rather
 * than a throw. The class keeps no state between calls, and Dispose does nothing.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using System;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    public class viewProductVendorQtySimpleService : IPersistenceService<viewProductVendorQtySimple>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// A disconnected manager skips the query and falls through to the empty list at the end,
        /// without the info log that SearchBy and GetById write.
        /// </summary>
        public EntityList<viewProductVendorQtySimple> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductVendorQtySimple));
                    // Keeps rows whose product company code equals companyCode; for example, 12
                    // returns every vendor-quantity row for products of company 12.
                    query.AddClause(viewProductVendorQtySimpleDataRow.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    var productVendorQtyEntities = PmUtilities.GetEntities<viewProductVendorQtySimple>(manager, query, strategy, 1);
                    return productVendorQtyEntities;
                }


            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            // Reached both when disconnected and after a logged exception; a fresh empty list
            // means callers need no null check.
            return new EntityList<viewProductVendorQtySimple>();
        }

        public EntityList<viewProductVendorQtySimple> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorQtySimple> productVendorQtySimpleEntities = new EntityList<viewProductVendorQtySimple>();

            // This check sits outside the try, so a disconnected manager gets an info message
            // rather than an exception log.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return productVendorQtySimpleEntities;
            }

            try
            {
                // Any other DTO type, or a null searchParams, fails this test and returns the
                // empty list created above.
                if (searchParams is viewProductVendorQtySimpleSearchDTO p)
                {
                    try
                    {
                        viewProductVendorQtySimpleSearchDTO search = searchParams as viewProductVendorQtySimpleSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(viewProductVendorQtySimple));

                        // VendorId is the only field of the search DTO used as a filter; for
                        // example, VendorId 7 returns the rows for vendor 7.
                        query.AddClause(viewProductVendorQtySimpleDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, search.VendorId);

                        productVendorQtySimpleEntities = PmUtilities.GetEntities<viewProductVendorQtySimple>(manager, query, strategy, 1);
                        return productVendorQtySimpleEntities;
                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }


            return productVendorQtySimpleEntities;
        }
        /// <summary>
        /// Runs the caller's query unchanged; if fetching throws, the empty list made first is what
        /// comes back.
        /// </summary>
        public EntityList<viewProductVendorQtySimple> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorQtySimple> viewProductVendorQtySimpleEntities = new EntityList<viewProductVendorQtySimple>();
            try
            {
                viewProductVendorQtySimpleEntities = PmUtilities.GetEntities<viewProductVendorQtySimple>(manager, query, strategy, 1);

            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductVendorQtySimpleEntities;
        }
        /// <summary>
        /// The Guid made inside the task is passed to GetEntitiesAsync and handed back to the
        /// caller as the identifier that request was given; Guid.Empty means starting the fetch
        /// threw.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                Guid guid = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<viewProductVendorQtySimple>(query, strategy, guid);

                }
                catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); return Guid.Empty; }

                return guid;
            });
        }

        /// <summary>
        /// Compares id against the ProductVendorId column and returns one entity from
        /// manager.GetEntity, or null when disconnected or after a logged exception.
        /// </summary>
        public viewProductVendorQtySimple GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductVendorQtySimple));
                query.AddClause(viewProductVendorQtySimpleDataRow.ProductVendorIdEntityColumn, EntityQueryOp.EQ, id);
                return manager.GetEntity<viewProductVendorQtySimple>(query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); return null; }
        }

        public EntityList<viewProductVendorQtySimple> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Connection is checked through PmUtilities with the logger, and the result is an
            // empty list rather than null when it fails.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductVendorQtySimple>();
            }
            try
            {
                return PmUtilities.GetPages<viewProductVendorQtySimple>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductVendorQtySimple>();
        }
    }
}
