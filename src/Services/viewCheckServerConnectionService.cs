using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// viewCheckServerConnectionService reads the company code from the
    /// server connection view, using the PersistenceManager provided by
    /// the calling application.
    /// </summary>
    public class viewCheckServerConnectionService : IDisposable
    {

        public void Dispose()
        {
        }

        public long GetCompanyCode(PersistenceManager manager)
        {
            // There is no connection check or exception handling here, so query failures reach the
            // caller.
            RdbQuery query = new RdbQuery(typeof(viewCheckServerConnection));
            // DataSourceOnly always queries the database rather than the entity cache.
            var results = PmUtilities.GetEntities<viewCheckServerConnection>(manager, query, QueryStrategy.DataSourceOnly);
            // A null result or an empty view gives 0. Only the first row's code is used.
            return results?.FirstOrDefault()?.CompanyCode ?? 0;
            
        }
    }
}
