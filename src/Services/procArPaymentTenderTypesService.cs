/*
 * Runs the procArPaymentTenderTypes stored procedure over a date range and maps each returned row
 * into a procArPaymentTenderTypesViewModel. SearchBy acts only on a
 * procArPaymentTenderTypesSearchDTO, and any other search object returns an empty list. The SQL
 * text holds both dates. It runs as a pass-through query whose entity type is built once and kept
 * in a static field that every instance shares. Exceptions are logged and not rethrown, so the
 * caller gets the rows mapped before the failure.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EntityServices.Services
{
    public class procArPaymentTenderTypesService : IDisposable
    {
        /// <summary>
        /// The first SearchBy call that reaches the query creates this, and every later call in the
        /// process reuses it.
        /// </summary>
        private static Type _dynamicType;

        /// <summary>
        /// Holds no resources. Dispose lets the service sit in a using block.
        /// </summary>
        public void Dispose()
        {
        }

        public List<procArPaymentTenderTypesViewModel> SearchBy(
                    PersistenceManager manager,
                    IDataTransmissionObject searchParams,
                    ILoggingService logger,
                    QueryStrategy strategy,
                    ExCoreInfo exCoreInfo)
        {
            List<procArPaymentTenderTypesViewModel> results = new List<procArPaymentTenderTypesViewModel>();

            try
            {
                // Any other search object skips the query and leaves results empty.
                if (searchParams is DTO.procArPaymentTenderTypesSearchDTO)
                { 
                    DTO.procArPaymentTenderTypesSearchDTO criteria = (DTO.procArPaymentTenderTypesSearchDTO)searchParams;
                    // Both dates use InvariantCulture with a literal T and seconds, so the SQL
                    // text does not change with the current culture.
                    var queryActual = @"DECLARE	@return_value int EXEC	@return_value = [dbo].[procArPaymentTenderTypes] " +
                                          $"@dateStart = '{criteria.StartDate.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)}', @dateEnd = '{criteria.EndDate.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)}'";

                    if (_dynamicType == null)
                    {
                        // Passes the LoggingService singleton, not the logger parameter.
                        _dynamicType = EntityTools.CreateType(typeof(int), "procArPaymentTenderTypesPassThru", LoggingService.Instance, exCoreInfo.LoggingLevel);
                    }

                    var query = new PassthruRdbQuery(_dynamicType, queryActual);


                    // Each entity is read below as a DataRow, with its columns taken by position.
                    var queryResults = manager.GetEntities<DynamicEntity>(query);

                    // A null or empty result leaves the list empty.
                    if (queryResults != null ? queryResults.Count > 0 : false)
                    {
                        foreach (DataRow row in queryResults)
                        {
                            // A row is skipped only when ItemArray is null or empty, or its first
                            // element is a C# null. A database NULL comes through as DBNull, which
                            // is not null, so such a row is kept.
                            var rowData = (row.ItemArray != null 
                                ? row.ItemArray.Any()
                                    ? row.ItemArray.FirstOrDefault()
                                    : null
                                : null);
                            if (rowData != null)
                            {
                                ItemArrayUtilities itemArrayData = new ItemArrayUtilities(row.ItemArray);
                                // Columns 0 to 13 are read by position. If the procedure reorders
                                // its result columns, every field below shifts.
                                var result = new procArPaymentTenderTypesViewModel()
                                {
                                    Id = itemArrayData.GetLong(0),
                                    TransactionNumber = itemArrayData.GetString(1),
                                    StoreName = itemArrayData.GetString(2),
                                    WorkstationName = itemArrayData.GetString(3),
                                    CustomerFirstName = itemArrayData.GetString(4),
                                    CustomerMiddleInitial = itemArrayData.GetString(5),
                                    CustomerLastName = itemArrayData.GetString(6),
                                    CustomerSuffix = itemArrayData.GetString(7),
                                    CustomerId = itemArrayData.GetString(8),
                                    CustomerCompany = itemArrayData.GetString(9),
                                    CustomerEmail = itemArrayData.GetString(10),
                                    CustomerPhone = itemArrayData.GetString(11),
                                    ArPayments = itemArrayData.GetDecimal(12),
                                    TenderTypes = itemArrayData.GetString(13),
                                };
                                results.Add(result);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged with the call context. The method still returns the list built so far.
                logger.LogException(e, exCoreInfo);
            }
            return results;
        }
    }
}
