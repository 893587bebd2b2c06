/*
 * Runs the dbo.procGetGeneralLookup stored procedure for one company and returns its rows as
 * procGetGeneralLookup entities. One flag says whether inactive entries are excluded, and the
 * others pick which lookup groups (departments, brands, vendors, colors and so on) are included.
 * Search values arrive as a generic transfer object and are used only when it is a
 * procGetGeneralLookupSearchDTO. A manager that is not connected, a null or other kind of search
 * object, or any exception all produce an empty list; the connection problem and exceptions are
 * logged.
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
    public class procGetGeneralLookupService : IDisposable
    {
        /// <summary>
        /// Empty body: the class keeps no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The result is assigned only after the query returns, so an exception thrown while
        /// building or running it leaves the initial empty list in place.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.procGetGeneralLookup> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var result = new EntityList<RT2_5.Models.procGetGeneralLookup>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return result;
            }
            try
            {
                // The type test is false for null and for any other DTO type, so those inputs skip
                // the query without any log entry and return the empty list.
                if (searchParams is procGetGeneralLookupSearchDTO)
                {
                    var sParams = searchParams as procGetGeneralLookupSearchDTO;

                    var qry2 = new StoredProcRdbQuery("dbo", "procGetGeneralLookup", typeof(RT2_5.Models.procGetGeneralLookup));
                    // Each search property maps to one named procedure parameter, and all
                    // parameters must be added to qry2 before the query runs; a new lookup group
                    // therefore needs both a DTO property and a matching parameter here.
                    var parameter = new RdbParameter("@pCompanyCode", DbType.Int64) { Value = sParams.CompanyCode };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pExcludeInactive", DbType.Boolean) { Value = sParams.ExcludeInactive };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeDept", DbType.Boolean) { Value = sParams.IncludeDept };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeCatg", DbType.Boolean) { Value = sParams.IncludeCatg };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeSubCatg", DbType.Boolean) { Value = sParams.IncludeSubCatg };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeBrand", DbType.Boolean) { Value = sParams.IncludeBrand };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeVend", DbType.Boolean) { Value = sParams.IncludeVend };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeColor", DbType.Boolean) { Value = sParams.IncludeColor };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeProductType", DbType.Boolean) { Value = sParams.IncludeProductType };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeReturnReason", DbType.Boolean) { Value = sParams.IncludeReturnReason };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeInvGroup", DbType.Boolean) { Value = sParams.IncludeInvGroup };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludePromoTags", DbType.Boolean) { Value = sParams.IncludePromoTags };
                    qry2.Parameters.Add(parameter);

                    parameter = new RdbParameter("@pIncludeLabelLayouts", DbType.Boolean) { Value = sParams.IncludeLabelLayouts };
                    qry2.Parameters.Add(parameter);

                    // Runs the procedure with the thirteen parameters added above and maps each
                    // returned row to the entity type given when qry2 was built.
                    result = manager.GetEntities<RT2_5.Models.procGetGeneralLookup>(qry2);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return result;
        }
    }
}
