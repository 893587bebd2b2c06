/*
 * Runs the dbo.procCheckQtyRecordExists stored procedure for an inventory group and a product
 * taken from a procCheckQtyRecordExistsSearchDTO, and returns the result rows as
 * procCheckQtyRecordExists entities. A lost connection, a DTO of another type, or an exception all
 * end in the empty list created at the start.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using IdeaBlade.Rdb;

namespace EntityServices.Services
{
    public class procCheckQtyRecordExistsService : IDisposable
    {
        public EntityList<procCheckQtyRecordExists> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<procCheckQtyRecordExists> entityList = new EntityList<procCheckQtyRecordExists>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.procCheckQtyRecordExistsSearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procCheckQtyRecordExistsSearchDTO;
                    // The parameter names must match the parameters the procedure declares; both
                    // values are sent as 64-bit integers.
                    var query = new IdeaBlade.Persistence.Rdb.StoredProcRdbQuery("dbo", "procCheckQtyRecordExists", typeof(procCheckQtyRecordExists));

                    var parm = new RdbParameter("@invGroupId", DbType.Int64) { Value = searchDTO.InvGroupId };
                    query.Parameters.Add(parm);

                    var parm2 = new RdbParameter("@productId", DbType.Int64) { Value = searchDTO.ProductId };
                    query.Parameters.Add(parm2);

                    // Goes through PmUtilities.GetEntities with the caller's query strategy; if
                    // that throws, the list stays empty.
                    entityList = PmUtilities.GetEntities<procCheckQtyRecordExists>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Empty; the class holds no fields.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
