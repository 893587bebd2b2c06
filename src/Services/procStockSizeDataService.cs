/*
 * Returns stock-by-size rows for a date range and lists of inventory groups and vendors, in three
 * shapes. SearchBy runs the stored procedure with typed parameters and returns entities.
 * SearchByVm wraps each of those entities in a view model. SearchBySql builds an EXEC statement as
 * text, runs it as a passthrough query, and fills view models by column position. Every
 * list-returning method checks the connection first and logs exceptions instead of throwing them,
 * so a disconnected manager or a failed query leaves an empty or partly filled list.
 */
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace EntityServices.Services
{
    /// <summary>
    /// The class declares no fields, so Dispose has nothing to release.
    /// </summary>
    public class procStockSizeDataService : IPersistenceService<procStockSizeData>, IDisposable
    {
        public void Dispose()
        {
        }

        public procStockSizeData GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Acts only on a procStockSizeDataSearchDTO; any other type or null returns the empty
        /// list.
        /// </summary>
        public EntityList<procStockSizeData> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<procStockSizeData>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procStockSizeDataSearchDTO)
                {
                    var sp = searchParams as procStockSizeDataSearchDTO;

                    var procQuery = new StoredProcRdbQuery("dbo", "procStockSizeData", typeof(procStockSizeData));

                    var parameter1 = new RdbParameter("@dateStart", DbType.DateTime);
                    parameter1.Value = sp.DateStart;
                    procQuery.Parameters.Add(parameter1);

                    var parameter2 = new RdbParameter("@dateEnd", DbType.DateTime);
                    parameter2.Value = sp.DateEnd;
                    procQuery.Parameters.Add(parameter2);

                    // The group and vendor filters are passed as single strings, not as lists;
                    // they are sent exactly as given on the DTO.
                    var parameter3 = new RdbParameter("@invGroupIdString", DbType.String);
                    parameter3.Value = sp.InvGroupIdString;
                    procQuery.Parameters.Add(parameter3);

                    var parameter4 = new RdbParameter("@vendorIdString", DbType.String);
                    parameter4.Value = sp.VendorIdString;
                    procQuery.Parameters.Add(parameter4);

                    // The manager runs the query directly, so strategy is not used.
                    results = manager.GetEntities<procStockSizeData>(procQuery);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Delegates to SearchBy, which makes its own connection check and catches its own
        /// exceptions. The catch here only sees errors raised while building the view models.
        /// </summary>
        public List<procStockSizeDataViewModel> SearchByVm(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new List<procStockSizeDataViewModel>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // An empty list from SearchBy, whether from no rows or a logged failure, gives an
                // empty result here.
                var list = SearchBy(manager, searchParams, logger, strategy, loggingLevel);
                foreach (procStockSizeData item in list)
                {
                    results.Add(new procStockSizeDataViewModel(item));
                }
            }
            catch (Exception ex)
            {
                // Logs through LoggingService.Instance rather than through the logger that was
                // passed in.
                LoggingService.Instance.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Returns view models filled straight from raw row values rather than from typed entities.
        /// </summary>
        public List<procStockSizeDataViewModel> SearchBySql(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new List<procStockSizeDataViewModel>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procStockSizeDataSearchDTO)
                {
                    var sp = searchParams as procStockSizeDataSearchDTO;
                    // A null filter becomes "", and each single quote is doubled so that it stays
                    // inside the quoted SQL literal; for example, a'b becomes a''b.
                    var invGroupIdString = (sp.InvGroupIdString ?? "").Replace("'", "''");
                    var vendorIdString = (sp.VendorIdString ?? "").Replace("'", "''");
                    // The dates are written as ISO 8601 text, which the server reads the same way
                    // whatever its language or the current culture.
                    var sqlCommand = "EXEC	[dbo].[procStockSizeData] " +
                        "@dateStart = N'" + sp.DateStart.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "', @dateEnd = N'" + sp.DateEnd.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "', @invGroupIdString = '" + invGroupIdString + "'" +
                        ", @vendorIdString = '" + vendorIdString + "'";

                    // The name passed to EntityTools.CreateType to obtain the type that the
                    // passthrough query returns.
                    var tempTableName = "procStockSizeDataSQL";
                    Type newType = null;
                    newType = EntityTools.CreateType(newType, tempTableName, logger, loggingLevel);

                    // Sends sqlCommand to the server as written, so only the text above defines
                    // the parameters.
                    var procQuery = new PassthruRdbQuery(newType, sqlCommand);

                    // Each row comes back as a DynamicEntity, and the loop below reads it as a
                    // DataRow.
                    var list = manager.GetEntities<DynamicEntity>(procQuery);
                    foreach (DynamicEntity item in list)
                    {
                        var rec = new procStockSizeDataViewModel();

                        // Values are read by position, starting at index 1; index 0 is not mapped.
                        // Each read checks the array length first, so a shorter row leaves the
                        // later fields at their defaults.
                        var itemArray = ((DataRow)item).ItemArray;

                        // A direct cast throws if the value is DBNull or of another type. The
                        // outer catch then logs the error, and results keeps only the rows added
                        // before that point.
                        rec.Id = (itemArray.Length > 1) ? (long)itemArray[1] : 0;
                        rec.InvGroupId = (itemArray.Length > 2) ? (long)itemArray[2] : 0;
                        rec.StoreName = (itemArray.Length > 3) ? (string)itemArray[3] : "";
                        rec.Sku = (itemArray.Length > 4) ? (string)itemArray[4] : "";
                        rec.SkuExtended = (itemArray.Length > 5) ? (string)itemArray[5] : "";
                        rec.Description = (itemArray.Length > 6) ? (string)itemArray[6] : "";
                        rec.Size1 = (itemArray.Length > 7) ? (string)itemArray[7] : "";
                        rec.Size2 = (itemArray.Length > 8) ? (string)itemArray[8] : "";
                        rec.Color = (itemArray.Length > 9) ? (string)itemArray[9] : "";
                        // The vendor id column is parsed rather than cast. For example, DBNull
                        // gives "", TryParse fails, PrimaryVendor becomes "" and PrimaryVendorId
                        // keeps its default.
                        string input = itemArray.Length > 10 ? itemArray[10].ToString() : "";
                        if (long.TryParse(input, out long result))
                        {
                            rec.PrimaryVendorId = result;
                            // The vendor name is read only when the id parsed.
                            rec.PrimaryVendor = (itemArray.Length > 11) ? (string)itemArray[11] : "";
                        }
                        else
                        {
                            rec.PrimaryVendor = "";
                        }
                        // Cost and price are cast straight to decimal, and the four quantity
                        // columns that follow are cast to int.
                        rec.AverageCost = (itemArray.Length > 12) ? (decimal)itemArray[12] : 0;
                        rec.Price = (itemArray.Length > 13) ? (decimal)itemArray[13] : 0;
                        rec.QuantitySold = (itemArray.Length > 14) ? (int)itemArray[14] : 0;
                        rec.ReturnQty = (itemArray.Length > 15) ? (int)itemArray[15] : 0;
                        rec.OrderQty = (itemArray.Length > 16) ? (int)itemArray[16] : 0;
                        rec.ReceiveQty = (itemArray.Length > 17) ? (int)itemArray[17] : 0;
                        rec.TransferQtyIn = (itemArray.Length > 18) ? (int)itemArray[18] : 0;
                        rec.TransferQtyOut = (itemArray.Length > 19) ? (int)itemArray[19] : 0;

                        // The date is formatted and then parsed again with the current culture. A
                        // DBNull gives "", the parse fails, and LastSaleDate keeps whatever value
                        // the new view model started with.
                        string dateString = itemArray.Length > 20 ? itemArray[20].ToString() : "";
                        if (DateTime.TryParse(dateString, out DateTime lastSaleDate))
                        {
                            rec.LastSaleDate = lastSaleDate;
                        }
                        
                        // Handled the same way as the last sale date.
                        dateString = itemArray.Length > 21 ? itemArray[21].ToString() : "";
                        if (DateTime.TryParse(dateString, out DateTime lastOrderDate))
                        {
                            rec.LastOrderDate = lastOrderDate;
                        }

                        dateString = itemArray.Length > 22 ? itemArray[22].ToString() : "";
                        if (DateTime.TryParse(dateString, out DateTime maxReceiveDate))
                        {
                            rec.MaxReceiveDate = maxReceiveDate;
                        }


                        // A DBNull in this column throws, like the other direct casts.
                        rec.StoreQuantity = (itemArray.Length > 23) ? (int)itemArray[23] : 0;

                        // A bool value gives "True" or "False", which bool.TryParse accepts. A
                        // short row falls back to "false", which sets Inactive to false. A DBNull
                        // gives "", which leaves Inactive unchanged.
                        string inactiveString = itemArray.Length > 24 ? itemArray[24].ToString() : "false";
                        if (bool.TryParse(inactiveString, out bool inactive))
                        {
                            rec.Inactive = inactive;
                        }
                        // The string copies are taken after the numbers are set, so they match the
                        // values above; a column that was missing gives "0".
                        rec.QtySoldString = rec.QuantitySold.ToString();
                        rec.OrderQtyString = rec.OrderQty.ToString();
                        rec.StoreQuantityString = rec.StoreQuantity.ToString();

                        results.Add(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logged; rows added before the exception stay in results and are returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Runs a caller-built query through PmUtilities.GetEntities with the given strategy, and
        /// returns an empty list when not connected or on error.
        /// </summary>
        public EntityList<procStockSizeData> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStockSizeData>();
            }
            try
            {
                return PmUtilities.GetEntities<procStockSizeData>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStockSizeData>();
        }

        /// <summary>
        /// Same as ToEntityList, but fetches the PagedRdbQuery through PmUtilities.GetPages.
        /// </summary>
        public EntityList<procStockSizeData> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStockSizeData>();
            }
            try
            {
                return PmUtilities.GetPages<procStockSizeData>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStockSizeData>();
        }
    }
}
