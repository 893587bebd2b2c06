/*
 * Reads rows of the viewDefectiveQtyByVendor view by company code or by search criteria; lookup by
 * Id always yields null. Each read checks the connection through PmUtilities.IsConnected, builds
 * an RdbQuery from its inputs, and runs it through PmUtilities.GetEntities or GetPages. Any
 * exception is logged and an empty list is returned. The search combines company, inventory group,
 * vendor and a minimum defective quantity, and applies each one only when it is above zero.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public partial class viewDefectiveQtyByVendorService : IPersistenceService<viewDefectiveQtyByVendor>
    {
        /// <summary>
        /// Nothing to release; the class keeps no state.
        /// </summary>
        public void Dispose ()
        {
        }

        /// <summary>
        /// Returns the rows of the view whose company code equals companyCode.
        /// </summary>
        public EntityList<viewDefectiveQtyByVendor> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Here the connection check sits inside the try, so an exception from the check is
            // also logged and turned into an empty list.
            try
            {
                #region validation check

                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewDefectiveQtyByVendor>();
                }

                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewDefectiveQtyByVendor));
                    query.AddClause(viewDefectiveQtyByVendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ,
                        companyCode);
                    // Returns the entities for that one company code; on disconnection or an
                    // exception the method returns a fresh empty list instead.
                    return PmUtilities.GetEntities<viewDefectiveQtyByVendor>(manager, query, strategy, 1);
                }
                #endregion
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewDefectiveQtyByVendor>();
        }

        public EntityList<viewDefectiveQtyByVendor> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDefectiveQtyByVendor>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            // Any other DTO type, or null, returns the empty list with no query and no log entry.
            if (searchParams is viewDefectiveQtyVendorSearchDTO)
            {
                try
                {
                    var criteria = searchParams as viewDefectiveQtyVendorSearchDTO;
                    var query = new RdbQuery(typeof(viewDefectiveQtyByVendor));
                    // Each criterion of zero or less is ignored; with all four unset, the query
                    // has no clauses.
                    if (criteria.CompanyCode > 0)
                    {
                        query.AddClause(viewDefectiveQtyByVendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ,
                            criteria.CompanyCode);
                    }
                    if (criteria.InvGroupId > 0)
                    {
                        query.AddClause(viewDefectiveQtyByVendorDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ,
                            criteria.InvGroupId);
                    }
                    // MinQuantity is an inclusive lower bound: a value of 5 keeps rows with a
                    // defective quantity of 5 or more, while 0 adds no clause and so keeps every
                    // quantity.
                    if (criteria.MinQuantity > 0)
                    {
                        query.AddClause(viewDefectiveQtyByVendorDataRow.DeffectiveQuantityEntityColumn,
                            EntityQueryOp.GE, criteria.MinQuantity);
                    }
                    if (criteria.VendorId > 0)
                    {
                        query.AddClause(viewDefectiveQtyByVendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ,
                            criteria.VendorId);
                    }
                    return PmUtilities.GetEntities<viewDefectiveQtyByVendor>(manager, query, strategy, 1);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            return entities;
        }

        public EntityList<viewDefectiveQtyByVendor> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDefectiveQtyByVendor>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            
            try
            {
                return PmUtilities.GetEntities<viewDefectiveQtyByVendor>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            
            return entities;
        }

        public viewDefectiveQtyByVendor GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewDefectiveQtyByVendor> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewDefectiveQtyByVendor>();
            }
            try
            {
                // No int.MaxValue argument is passed here, unlike the paged reads of the other two
                // services.
                return PmUtilities.GetPages<viewDefectiveQtyByVendor>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a logged exception.
            return new EntityList<viewDefectiveQtyByVendor>();
        }
    }
}
