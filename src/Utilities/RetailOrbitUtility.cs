/*
 * Builds and uploads a Retail Orbit data file for one company. CreateRetailOrbitDataDump needs the
 * company's settings row, fetched by GetSettings, and at least one entry, then serializes the
 * entries one per line into a local file. UploadClassFile posts a file at a given path to the
 * sandbox or live upload URL and hands back the raw response body. Each method catches its own
 * exceptions, logs them and returns an empty, false or null result instead of throwing.
 */
namespace EntityServices.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using global::RestSharp;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using RT2_5.Models.Unmapped;
    using RT2_5.Models.Unmapped.RetailOrbitEntry;
    using Services;
    using ViewModels;

    public static class RetailOrbitUtility
    {
        /// <summary>
        /// Sends the file as multipart field "f", with the client code as "u" and the client GUID
        /// as "p". The response status is never checked, so the body of whatever response comes
        /// back is returned. An empty string also means an exception was caught and logged.
        /// </summary>
        public static string UploadClassFile(string filePath, string clientCode, string clientGuid, ILoggingService logger, ExCoreInfo exCoreInfo, bool isSandbox = true)
        {
            var result = string.Empty;
            
            try
            {
                // isSandbox defaults to true, so callers must pass false explicitly to reach the
                // live upload URL.
                var client = new RestClient(isSandbox ? EntityDevSettings.Default.RetailOrbit_UploadUrl_Sandbox : EntityDevSettings.Default.RetailOrbit_UploadUrl) {Timeout = -1};

                var request = new RestRequest(Method.POST);
                request.AddFile("f", filePath);
                request.AddParameter("u", clientCode);
                request.AddParameter("p", clientGuid);
                IRestResponse response = client.Execute(request);

                result = response.Content;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return result;
        }

        /// <summary>
        /// Returns false when the company has no settings row, when data is an empty list, or when
        /// any exception escapes. Otherwise it returns true, even when no line was written.
        /// </summary>
        public static bool CreateRetailOrbitDataDump(PersistenceManager manager, string filePath, long companyCode, List<RetailOrbitEntry> data, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var classes = EntityTools.GetRetailOrbitClasses(manager, queryStrategy, logger, exCoreInfo);
                var locations = EntityTools.GetInvGroups(manager, queryStrategy, companyCode, logger, exCoreInfo);
                var retailOrbitSettings = GetSettings(manager, companyCode, queryStrategy, logger, exCoreInfo);
                // A company without a settings row gets no file at all, and the entries are not
                // looked at.
                if (retailOrbitSettings == null)
                {
                    return false;
                }

                var lines = new List<string>();
                // Only an empty list stops here. With a null list the comparison yields null
                // rather than false, so execution continues and then fails at the grouping loop
                // below, which ends in the catch and a false result.
                if (data?.Any() == false)
                {
                    return false;
                }

                var retailOrbitDataByLocation = data?.ToList().GroupBy(i => i.LocationCode);
                var viewModelResult = new List<RetailOrbitDataViewModel>();
                foreach (var location in retailOrbitDataByLocation)
                {
                    var retailOrbitInfosByLocation = location.ToList();
                    var dataByClass = retailOrbitInfosByLocation.GroupBy(i => i.ClassCode);
                    var curLocation = locations.FirstOrDefault(i => i.StoreNumber?.Equals(location.FirstOrDefault()?.LocationCode) ?? false);
                    if (curLocation == null || curLocation.IsNullEntity)
                    {
                        continue;
                    }
                    foreach (var byClass in dataByClass?.ToList())
                    {
                        var byClassInfo = byClass.First();
                        var curClass = classes.FirstOrDefault(i => BoolCompare.IsEqual(i.ClassCode, byClassInfo.ClassCode));
                        if (curClass == null || curClass.IsNullEntity)
                        {
                            continue;
                        }
                        var hasOnOrdersOrInDepartmentAndMissingFromClass = byClass.Sum(i => i.OnOrderRetail) > 0;
                        var viewModel = new RetailOrbitDataViewModel(retailOrbitSettings, companyCode, curClass.ClassCode, curClass.ClassName, "[Multiple]", curLocation.StoreNumber,
                                                                     curLocation.DisplayName, byClassInfo.YearMonth, byClass.Sum(i => i.MarkdownAmount), byClass.Sum(i => i.InventoryAdjustment),
                                                                     byClass.Sum(i => i.InventoryOnHand), 0, 0, byClass.Sum(i => i.OnOrderCost), byClass.Sum(i => i.OnOrderRetail), byClass.Sum(i => i.ReceivedRetail),
                                                                     byClass.Sum(i => i.ReceivedCost), byClass.Sum(i => i.Sales), byClass.Sum(i => i.TransferredIn),
                                                                     byClass.Sum(i => i.TransferredOut), byClass.Sum(i => i.VendorReturnRetail), byClass.Sum(i => i.VendorReturnCost),
                                                                     hasOnOrdersOrInDepartmentAndMissingFromClass ? 2 : 1);
                        viewModelResult.Add(viewModel);
                    }
                }

                // The file holds every raw entry, not per-class totals, and each serialized entry
                // becomes one line.
                foreach (var retailOrbitEntry in data)
                {
                    // Entries without a location code are left out of the file.
                    if (retailOrbitEntry.LocationCode == null)
                    {
                        continue;
                    }
                    try
                    {
                        lines.Add(retailOrbitEntry.Serialize());
                    }
                    catch (Exception ex)
                    {
                        // A failed entry is logged through the shared LoggingService instance
                        // rather than the passed logger. It is then dropped, so the remaining
                        // entries still reach the file.
                        LoggingService.Instance.LogException(ex, exCoreInfo);
                    }
                }

                // When nothing serialized, no file is written or cleared, so an older file at this
                // path stays unchanged.
                if (lines?.Count() > 0)
                {
                    // WriteAllLines replaces any existing file at filePath rather than appending
                    // to it.
                    File.WriteAllLines(filePath, lines.ToArray());
                }

                return true;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                return false;
            }
        }

        /// <summary>
        /// Filters the settings rows by company code and returns the first match. It returns null
        /// when there is no match or when the query throws.
        /// </summary>
        public static RetailOrbitSetting GetSettings(PersistenceManager manager, long companyCode, QueryStrategy queryStrategy, ILoggingService logger,
                                                     ExCoreInfo exCoreInfo)
        {
            try
            {
                var query = new RdbQuery(typeof(RetailOrbitSetting));
                query.AddClause(RetailOrbitSettingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                return PmUtilities.GetEntities<RetailOrbitSetting>(manager, query, queryStrategy)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return null;
        }
    }
}
