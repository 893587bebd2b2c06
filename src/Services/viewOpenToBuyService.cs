using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Persistence service over viewOpenToBuy rows. Only SearchBy checks the connection before
    /// querying. The ToEntityList methods go straight to the query, and GetById always gives null.
    /// </summary>
    public class viewOpenToBuyService : IPersistenceService<viewOpenToBuy>
    {
        public void Dispose()
        {
        }

        //Note: This was place here so the method signiture of this class matches the signiture of the interface it is implimenting.
        //      A use for this presists.
        public EntityList<viewOpenToBuy> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                    return manager.GetEntities<viewOpenToBuy>(strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return new EntityList<viewOpenToBuy>();
        }

        //Note: This was place here so the method signiture of this class matches the signiture of the interface it is implimenting.
        //      A use for this presists.
        public viewOpenToBuy GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Acts only on an OpenToBuySnapshotSearchDTO. When Months is null or empty and Years is
        /// null, no clause is added and the query returns every row. There is no company filter.
        /// </summary>
        public EntityList<viewOpenToBuy> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewOpenToBuy> viewOpenToBuyList = new EntityList<viewOpenToBuy>();
            if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewOpenToBuyList; }

            try
            {
                if (searchParams is OpenToBuySnapshotSearchDTO)
                    try
                    {
                        var dto = searchParams as OpenToBuySnapshotSearchDTO;
                        var rdbQuery = new RdbQuery(typeof(viewOpenToBuy));

                        // The null-conditional makes a null Months count as no month filter.
                        if (dto.Months?.Count() > 0) { rdbQuery.AddClause(viewOpenToBuyDataRow.MonthNumericEntityColumn, EntityQueryOp.In, dto.Months.ToList()); }

                        // Only null is tested here, so an empty, non-null Years list is still sent
                        // as an In clause.
                        if (dto.Years != null) { rdbQuery.AddClause(viewOpenToBuyDataRow.YearNumericEntityColumn, EntityQueryOp.In, dto.Years.ToList()); }

                        return PmUtilities.GetEntities<viewOpenToBuy>(manager, rdbQuery, strategy, 1);

                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);; }

            return viewOpenToBuyList;
        }

        /// <summary>
        /// The connection is not checked. A disconnected manager relies on the catch below to
        /// return the empty list.
        /// </summary>
        public EntityList<viewOpenToBuy> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewOpenToBuy> viewOpenToBuyList = new EntityList<viewOpenToBuy>();
            try
            {
                return PmUtilities.GetEntities<viewOpenToBuy>(manager, query, strategy, 1);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return viewOpenToBuyList;
        }

        /// <summary>
        /// As with ToEntityList, there is no connection check, and errors yield the preallocated
        /// empty list.
        /// </summary>
        public EntityList<viewOpenToBuy> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewOpenToBuy> viewOpenToBuyList = new EntityList<viewOpenToBuy>();
            try
            {
                return PmUtilities.GetPages<viewOpenToBuy>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return viewOpenToBuyList;
        }
    }
}
