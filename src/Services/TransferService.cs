/*
 * Builds DevForce RdbQuery objects over Transfer entities and runs them through a
 * PersistenceManager the caller passes in. Lookups go by company code, by id, from a
 * TransferSearchDTO, from a query the caller has built, or page by page. Every query method first
 * checks the connection through PmUtilities.IsConnected, and on failure it logs that and returns
 * an empty list or null. No state is kept between calls, so Dispose has nothing to release.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
	/// <summary>
	/// Stateless wrapper over Transfer queries. Failures are logged and give an empty list or null
	/// instead of an exception.
	/// </summary>
	public class TransferService:IPersistenceService<Transfer>, IDisposable
	{
        public void Dispose()
		{
		}

        /// <summary>
        /// Filters on the company code column alone. Unlike SearchBy and ToEntityList, this calls
        /// manager.GetEntities directly instead of going through PmUtilities.GetEntities.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<Transfer> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
			try
			{
				// The check sits inside the try here, so an exception thrown by IsConnected itself
				// is logged and turned into an empty list rather than reaching the caller.
				if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return new EntityList<Transfer>(); }
				if (manager.IsConnected)
				{
					RdbQuery query = new RdbQuery(typeof(Transfer));
					query.AddClause(TransferDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					return manager.GetEntities<Transfer>(query, strategy);
				}
            }
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
            return new EntityList<Transfer>();
        }

		/// <summary>
		/// Each filter is added only when its value is above zero. A DTO with CompanyCode 5 and Id
		/// 0 queries every transfer of company 5. A DTO with both at zero sends a query with no
		/// clauses at all.
		/// </summary>
		public IdeaBlade.Persistence.EntityList<Transfer> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<Transfer> transfers = new EntityList<Transfer>();
            // Unlike GetByCompanyCode, this check is outside the try, so an exception from
            // IsConnected reaches the caller.
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return transfers; }
            try
			{
				// A null searchParams or any type other than TransferSearchDTO fails this test and
				// falls through to the empty list.
				if (searchParams is TransferSearchDTO)
				{
					try
					{
						int searches = 0;
						TransferSearchDTO dto = searchParams as TransferSearchDTO;
						RdbQuery query = new RdbQuery(typeof(Transfer)); ;
						//brand
						if (dto.CompanyCode > 0) { query.AddClause(TransferDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode); searches++; }
						//Id
						if (dto.Id > 0) { query.AddClause(TransferDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id); searches++; }
						//done
						return Utilities.PmUtilities.GetEntities<Transfer>(manager, query, strategy);
					}
					catch (Exception ex)
					{
						logger.LogException(ex);
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
			return transfers;
		}

        /// <summary>
        /// No clause is added, so any filtering, ordering or span comes entirely from the query
        /// passed in.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<Transfer> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query , QueryStrategy strategy, string loggingLevel)
        {
			EntityList<Transfer> transfers = new EntityList<Transfer>();
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return transfers; }
            try
            {
                return Utilities.PmUtilities.GetEntities<Transfer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return transfers;
        }

        /// <summary>
        /// Matches the Id column and returns what manager.GetEntity gives. Null is returned only
        /// when the manager is disconnected or the query throws.
        /// </summary>
        public Transfer GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
			try
			{
				if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }
				if ( manager.IsConnected)
				{
					var query = new RdbQuery(typeof(Transfer));
					query.AddClause(TransferDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
					// The span asks for the related TransferDetail rows to be fetched along with
					// the transfer, so callers can walk to the details without a second query.
					query.AddSpan(EntityRelations.Transfer_TransferDetail);
					return manager.GetEntity<Transfer>(query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
			return null;
		}

		/// <summary>
		/// Paging is left to PmUtilities.GetPages. The five-argument LogException overload is used
		/// so that loggingLevel reaches the log, with the three text fields left empty.
		/// </summary>
		public IdeaBlade.Persistence.EntityList<Transfer> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return new EntityList<Transfer>();
			}
			try
			{
				return EntityServices.Utilities.PmUtilities.GetPages<Transfer>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return new EntityList<Transfer>();
		}
	}
}
