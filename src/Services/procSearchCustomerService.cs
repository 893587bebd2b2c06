/*
 * Searches customers by sending up to six text fields from a search DTO to a stored procedure.
 * SearchBy is the guarded entry point: it checks the connection, calls SearchBy_Base inside a try,
 * and turns any exception into a logged message and an empty list. SearchBy_Base does the real
 * work with no checks of its own. A missing field is sent as an empty string, never as null.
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
    /// <summary>
    /// Implements only IDisposable, so it offers no GetById or ToEntityList methods.
    /// </summary>
    public class procSearchCustomerService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procSearchCustomer> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procSearchCustomer>();
            }

            try
            {
                // Any exception from SearchBy_Base lands in the catch below.
                return SearchBy_Base(manager, searchParams, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<procSearchCustomer>();
            }
        }

        /// <summary>
        /// This method is public and unguarded: called directly, it does no connection check, and
        /// errors from the query propagate to the caller.
        /// </summary>
        public EntityList<procSearchCustomer> SearchBy_Base(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var results = new EntityList<procSearchCustomer>();

            // A DTO of any other type, or null, returns the empty list.
            if (searchParams is procSearchCustomerSearchDTO)
            {
                var sp = searchParams as procSearchCustomerSearchDTO;

                var procQuery = new StoredProcRdbQuery("dbo", "procSearchCustomer", typeof(procSearchCustomer));

                var parameter1 = new RdbParameter("@FirstName", DbType.String);
                // Every null field is sent as "" rather than left out. For example, a DTO with
                // only LastName set sends that value plus five empty strings.
                parameter1.Value = (sp.FirstName != null) ? sp.FirstName : "";
                procQuery.Parameters.Add(parameter1);

                var parameter2 = new RdbParameter("@LastName", DbType.String);
                parameter2.Value = (sp.LastName != null) ? sp.LastName : "";
                procQuery.Parameters.Add(parameter2);

                var parameter3 = new RdbParameter("@Email", DbType.String);
                parameter3.Value = (sp.Email != null) ? sp.Email : "";
                procQuery.Parameters.Add(parameter3);

                var parameter4 = new RdbParameter("@Phone", DbType.String);
                parameter4.Value = (sp.Phone != null) ? sp.Phone : "";
                procQuery.Parameters.Add(parameter4);

                // CustomerId goes out as text, DbType.String, like the other five parameters.
                var parameter5 = new RdbParameter("@CustomerId", DbType.String);
                parameter5.Value = (sp.CustomerId != null) ? sp.CustomerId : "";
                procQuery.Parameters.Add(parameter5);

                var parameter6 = new RdbParameter("@Company", DbType.String);
                parameter6.Value = (sp.Company != null) ? sp.Company : "";
                procQuery.Parameters.Add(parameter6);

                // Unlike the other services in this group, it fetches through PmUtilities with
                // strategy and an extra argument of 1 rather than calling manager.GetEntities
                // directly.
                results = EntityServices.Utilities.PmUtilities.GetEntities<procSearchCustomer>(manager, procQuery, strategy, 1);
            }
            return results;
        }
    }
}
