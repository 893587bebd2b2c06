/*
 * Sends inventory allocation changes to a server method in batches of at most 100. SendUpdates
 * copies the caller's list and cuts it into chunks. SendUpdates_Base joins each chunk into one
 * string of comma-separated triples separated by semicolons, then starts an asynchronous server
 * call with a new GUID and the company code. Exceptions are logged, not thrown.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Constants;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class procUpdateAllocatedForSalesService : IDisposable
    {
        public void Dispose()
        {
        }

        #region Methods
        public static void SendUpdates(PersistenceManager manager, long companyCode, List<UpdateAllocatedForSalesViewModel> updateList, RT2_5.Models.Interfaces.ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // ToList makes a copy, so RemoveRange below does not change the caller's list.
                List<UpdateAllocatedForSalesViewModel> originalList = updateList.ToList();

                int maxRows = 100;
                // Example: 250 items give two batches of 100 inside the loop and 50 after it.
                // Exactly 100 items skip the loop and go in the final call. An empty list reaches
                // the final call, which sends nothing.
                while (originalList.Count > maxRows)
                {
                    List<UpdateAllocatedForSalesViewModel> tempRange = originalList.Take(maxRows).ToList();
                    originalList.RemoveRange(0, maxRows);
                    SendUpdates_Base(manager, companyCode, tempRange, logger, exCoreInfo);
                }

                SendUpdates_Base(manager, companyCode, originalList, logger, exCoreInfo);
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
        }

        private static void SendUpdates_Base(PersistenceManager manager, long companyCode, List<UpdateAllocatedForSalesViewModel> updateList, RT2_5.Models.Interfaces.ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                string updates = string.Empty;
                foreach (var item in updateList)
                {
                    // Puts a semicolon before every item after the first, giving
                    // "id,qty,action;id,qty,action".
                    if (!string.IsNullOrWhiteSpace(updates))
                    {
                        updates += ";";
                    }
                    updates += $"{item.InvStoreQtyId},{item.QuantityChange},{item.ActionType}";
                }

                // A company code of zero or less, or an empty batch, sends nothing.
                if (companyCode > 0 && !string.IsNullOrWhiteSpace(updates))
                {
                    // Each batch gets its own new GUID as the first server argument.
                    Guid guidRPC = Guid.NewGuid();

                    var methodInvoker = new ServerRpcPersistenceDelegate(InvStoreQty.UpdateAllocatedForSales);
                    manager.InvokeServerMethodAsync(methodInvoker, guidRPC.ToString(), companyCode, updates);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
        }
        #endregion
    }
}
