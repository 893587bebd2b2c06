/*
 * Reads rows of the viewProductSales view through a caller-supplied PersistenceManager. It can
 * filter by company, inventory group, product, store display name, transaction status and type,
 * and several date ranges. SearchBy and SearchByPaged build the same RdbQuery from a
 * viewProductSalesSearchDTO: SearchBy runs it in one read, while SearchByPaged wraps it in a
 * PagedRdbQuery and passes it to ToEntityListPaged, which gathers the pages through
 * PmUtilities.GetPages. The class keeps no state, and GetById always returns null. Every failure
 * is logged and turned into an empty list, so a caller cannot tell a failed search from one with
 * no matches.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;

using IdeaBlade.Persistence;

using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using System;

namespace EntityServices.Services
{
    public class viewProductSalesService : IPersistenceService<viewProductSales>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Filters by CompanyCode only; a disconnected manager returns the empty list without
        /// logging.
        /// </summary>
        public EntityList<viewProductSales> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery qry = new RdbQuery(typeof(viewProductSales));
                    qry.AddClause(viewProductSalesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<viewProductSales>(qry, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 42);
            }

            return new EntityList<viewProductSales>();
        }

        /// <summary>
        /// Returns null for every Id; rows of this view can be found through SearchBy instead.
        /// </summary>
        public viewProductSales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Every DTO filter is optional: ids count only above 0, strings only when not blank, lists
        /// only when non-empty, and dates only when set. Every clause that is added must match. For
        /// example, a DTO with CompanyCode 12 and nothing else set yields the single clause
        /// CompanyCode = 12, while a DTO with nothing set yields no clause and reads the whole
        /// view.
        /// </summary>
        public EntityList<viewProductSales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductSales> list = new EntityList<viewProductSales>();

            if (!(manager.IsConnected))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // Utilize this template when using a query to search the database.
                if (searchParams is DTO.viewProductSalesSearchDTO)
                {
                    try
                    {
                        // This cast cannot fail, because the type test above has already passed.
                        DTO.viewProductSalesSearchDTO parameters = (searchParams as DTO.viewProductSalesSearchDTO);

                        RdbQuery qry = new RdbQuery(typeof(viewProductSales));

                        // An id of 0 or below means no filter, so a negative id never reaches the
                        // query.
                        if (parameters.CompanyCode > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, parameters.CompanyCode);
                        }

                        if (parameters.InvGroupId > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, parameters.InvGroupId);
                        }

                        if (parameters.ProductId > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, parameters.ProductId);
                        }

                        // StartDate and EndDate both bound the EndDate column, StartDate from
                        // below and EndDate from above, so together they keep rows whose EndDate
                        // lies in that range, inclusive at both ends.
                        if (parameters.StartDate.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.EndDateEntityColumn, EntityQueryOp.GE, parameters.StartDate);
                        }

                        if (parameters.EndDate.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.EndDateEntityColumn, EntityQueryOp.LE, parameters.EndDate);
                        }
                        // StartDate_start and StartDate_end bound the StartDate column in the same
                        // inclusive way.
                        if (parameters.StartDate_start.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.GE, parameters.StartDate_start);
                        }

                        if (parameters.StartDate_end.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.LE, parameters.StartDate_end);
                        }

                        // StoreName must equal the DisplayName column exactly; a partial name does
                        // not match.
                        if (!string.IsNullOrWhiteSpace(parameters.StoreName))
                        {
                            qry.AddClause(viewProductSalesDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, parameters.StoreName);
                        }

                        // TransactionStatusList is read without a null check, so a null list
                        // throws here and the search ends in the catch below with the empty list.
                        // An empty list adds no clause.
                        if (parameters.TransactionStatusList.Count > 0)
                        {
                            // With In, a row matches when its status equals any value in the list.
                            qry.AddClause(viewProductSalesDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, parameters.TransactionStatusList);
                        }

                        // For a null list the null-conditional gives null, and null > 0 is false,
                        // so a null TransactionTypeList simply adds no clause.
                        if (parameters.TransactionTypeList?.Count > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.TransactionTypeEntityColumn, EntityQueryOp.In, parameters.TransactionTypeList);
                        }

                        // CreateDate_Start and CreateDate_End also bound the StartDate column. If
                        // StartDate_start is set too, the column gets two lower limits and a row
                        // must pass both, so in effect the later of the two dates applies.
                        if (parameters.CreateDate_Start.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.GE, parameters.CreateDate_Start.Value);
                        }

                        if (parameters.CreateDate_End.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.LE, parameters.CreateDate_End.Value);
                        }

                        return EntityServices.Utilities.PmUtilities.GetEntities<viewProductSales>(manager, qry, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch covers the cast, the clause building and the read, and
                        // the outer one covers the type test; both leave the empty list to be
                        // returned.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 130);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 136);
            }

            return list;
        }

        /// <summary>
        /// Builds the same filters as SearchBy but fetches the result page by page, appending what
        /// ToEntityListPaged gathers to a fresh list. Like SearchBy, it returns the empty list when
        /// the manager is disconnected, when the DTO is of another type, or when anything throws.
        /// </summary>
        public EntityList<viewProductSales> SearchByPaged(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductSales> list = new EntityList<viewProductSales>();

            if (!(manager.IsConnected))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // Utilize this template when using a query to search the database.
                if (searchParams is DTO.viewProductSalesSearchDTO)
                {
                    try
                    {
                        DTO.viewProductSalesSearchDTO parameters = (searchParams as DTO.viewProductSalesSearchDTO);

                        // The clause building below repeats SearchBy line for line. A change to
                        // one filter has to be made in both methods, or the two searches will
                        // return different rows for the same DTO.
                        RdbQuery qry = new RdbQuery(typeof(viewProductSales));

                        if (parameters.CompanyCode > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, parameters.CompanyCode);
                        }

                        if (parameters.InvGroupId > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, parameters.InvGroupId);
                        }

                        if (parameters.ProductId > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, parameters.ProductId);
                        }

                        if (parameters.StartDate.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.EndDateEntityColumn, EntityQueryOp.GE, parameters.StartDate);
                        }

                        if (parameters.EndDate.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.EndDateEntityColumn, EntityQueryOp.LE, parameters.EndDate);
                        }
                        if (parameters.StartDate_start.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.GE, parameters.StartDate_start);
                        }

                        if (parameters.StartDate_end.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.LE, parameters.StartDate_end);
                        }

                        if (!string.IsNullOrWhiteSpace(parameters.StoreName))
                        {
                            qry.AddClause(viewProductSalesDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, parameters.StoreName);
                        }

                        if (parameters.TransactionStatusList.Count > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, parameters.TransactionStatusList);
                        }

                        if (parameters.TransactionTypeList?.Count > 0)
                        {
                            qry.AddClause(viewProductSalesDataRow.TransactionTypeEntityColumn, EntityQueryOp.In, parameters.TransactionTypeList);
                        }

                        if (parameters.CreateDate_Start.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.GE, parameters.CreateDate_Start.Value);
                        }

                        if (parameters.CreateDate_End.HasValue)
                        {
                            qry.AddClause(viewProductSalesDataRow.StartDateEntityColumn, EntityQueryOp.LE, parameters.CreateDate_End.Value);
                        }

                        EntityList<viewProductSales> pagedQry = new EntityList<viewProductSales>();

                        // PageSize is taken straight from the DTO and is not checked here; overlap
                        // between pages is turned off.
                        PagedRdbQuery query = new PagedRdbQuery((EntityQuery)qry)
                        {
                            PageSize = parameters.PageSize,
                            PagesShouldOverlap = false
                        };

                        // ToEntityListPaged catches and logs its own errors and returns its empty
                        // list in that case, so a failed page read shows up here as no rows rather
                        // than as an exception.
                        pagedQry = ToEntityListPaged(manager, logger, query, strategy, loggingLevel);

                        // Guards against GetPages itself returning null, since ToEntityListPaged
                        // passes its result through unchanged.
                        if (pagedQry != null)
                        {
                            list.AddRange(pagedQry);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchByPaged", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 216);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchByPaged", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 222);
            }

            return list;
        }

        /// <summary>
        /// Runs a query the caller built, with no connection check; the list starts empty so a
        /// failed read still returns an empty list.
        /// </summary>
        public EntityList<viewProductSales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductSales> eList = new EntityList<viewProductSales>();

            try
            {
                eList = PmUtilities.GetEntities<viewProductSales>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 245);
            }

            return eList;
        }

        /// <summary>
        /// Gathers the pages through PmUtilities.GetPages with int.MaxValue as its last argument.
        /// SearchByPaged relies on this method catching and logging its own errors.
        /// </summary>
        public EntityList<viewProductSales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductSales> returnList = new EntityList<viewProductSales>();

            try
            {
                returnList = PmUtilities.GetPages<viewProductSales>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityListPaged", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductSalesService.cs", 260);
            }
            return returnList;
        }
    }
}
