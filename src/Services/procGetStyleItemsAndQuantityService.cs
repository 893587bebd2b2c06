/*
 * Sends a SKU, company code, inventory group id and a start and end date from a
 * procGetStyleItemsAndQuantitySearchDTO to dbo.procGetStyleItemsAndQuantities. The rows come back
 * as procGetStyleItemsAndQuantities entities. SearchBy checks the connection, then the DTO type,
 * then builds and runs the call. Every failure path returns an empty list instead of null.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procGetStyleItemsAndQuantityService : IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<procGetStyleItemsAndQuantities> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default returned by every early exit and by the catch block.
            EntityList<procGetStyleItemsAndQuantities> el = new EntityList<procGetStyleItemsAndQuantities>();

            // No query is attempted without a connected manager; the method logs and returns the
            // empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // Only this exact DTO type is accepted; null or any other type returns the empty
                // list without a log entry.
                if (searchParams is procGetStyleItemsAndQuantitySearchDTO)
                {
                    procGetStyleItemsAndQuantitySearchDTO parms = searchParams as procGetStyleItemsAndQuantitySearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGetStyleItemsAndQuantities", typeof(procGetStyleItemsAndQuantities));

                    // Five parameters: the SKU as String, company code and inventory group id as
                    // Int64, and the two dates as DateTime.
                    RdbParameter paraSku = new RdbParameter("@pSku", DbType.String);
                    RdbParameter paraCompanyCode = new RdbParameter("@pCompanyCode", DbType.Int64);
                    RdbParameter paraInvGroupId = new RdbParameter("@pInvGroupId", DbType.Int64);
                    RdbParameter paraStartDate = new RdbParameter("@pStartDate", DbType.DateTime);
                    RdbParameter paraEndDate = new RdbParameter("@pEndDate", DbType.DateTime);

                    paraSku.Value = parms.Sku;
                    query.Parameters.Add(paraSku);

                    paraCompanyCode.Value = parms.CompanyCode;
                    query.Parameters.Add(paraCompanyCode);

                    paraInvGroupId.Value = parms.InvGroupId;
                    query.Parameters.Add(paraInvGroupId);

                    // The start and end dates are passed through as given; nothing here checks
                    // that the start falls before the end.
                    paraStartDate.Value = parms.StartDate;
                    query.Parameters.Add(paraStartDate);

                    paraEndDate.Value = parms.EndDate;
                    query.Parameters.Add(paraEndDate);

                    // If this call throws, the assignment never happens, so the catch logs the
                    // exception and the empty default is returned.
                    el = PmUtilities.GetEntities<procGetStyleItemsAndQuantities>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }
    }
}
