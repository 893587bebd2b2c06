using System.Collections.Generic;
using System.Linq;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Loads serial numbers into view models for printing.
    /// </summary>
    public static class SerialNumberBaseUtility
    {
        /// <summary>
        /// Gives each line of the transfer the serial numbers audited on this transfer for its
        /// product, each serial number once.
        /// </summary>
        public static void LoadIntoTransferViewModel(PersistenceManager manager, TransferBaseViewModel transfer, QueryStrategy strategy,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var audits = new viewSerialNumberAuditService().GetByTransferIdList(manager, new List<long> { transfer.Id }, logger, strategy, exCoreInfo);
            foreach (var detail in transfer.TransferDetails)
            {
                detail.SerialNumbers = audits.Where(a => a.ProductId == detail.ProductId)
                    .GroupBy(a => a.SerialNumberId).Select(g => new viewSerialNumberAuditViewModel(g.First())).ToList();
            }
        }
    }
}
