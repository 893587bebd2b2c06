/*
 * Gives read-only queries over viewInTransitQty rows through a PersistenceManager the caller
 * passes in. Lookups go by company code, by store name from a search DTO, from a prebuilt query,
 * or page by page. Each query method checks the connection through PmUtilities.IsConnected before
 * the try block, logs when it is down, and returns an empty list. Exceptions raised while querying
 * are logged, and an empty list is returned in their place. Nothing is held between calls, so
 * Dispose is empty.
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
	/// Read access to the in-transit quantity view. Lookup by id always gives null (the view has
	/// no key).
	/// </summary>
	public class viewinTransitQtyService:IPersistenceService<viewInTransitQty>
	{
		public void Dispose()
		{
		}

        /// <summary>
        /// Because the connection check is outside the try, an exception from IsConnected reaches
        /// the caller, while errors from the query itself are logged.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<viewInTransitQty> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
			if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return new EntityList<viewInTransitQty>(); }
            try
			{
				if (manager.IsConnected)
				{
					RdbQuery query = new RdbQuery(typeof(viewInTransitQty));
					query.AddClause(viewInTransitQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					return manager.GetEntities<viewInTransitQty>(query, strategy);
				}
            }
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
            return new EntityList<viewInTransitQty>();
        }

		public viewInTransitQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			// The view has no key column, so there is no row to find by Id.
			return null;
		}

		/// <summary>
		/// Store name is the only filter, compared for exact equality. For example, "North" matches
		/// only rows whose store name is exactly "North". A null, empty or whitespace name adds no
		/// clause, so the query carries no filter at all.
		/// </summary>
		public IdeaBlade.Persistence.EntityList<viewInTransitQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<viewInTransitQty> viewInTransitQties= new EntityList<viewInTransitQty>();
			if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewInTransitQties; }
			try
			{
				// A search object of any other type returns the empty list.
				if (searchParams is viewInTransitQtySearchDTO)
				{
					try
					{
						var query = new RdbQuery(typeof(viewInTransitQty));
						var dto = searchParams as viewInTransitQtySearchDTO;
						if (!string.IsNullOrWhiteSpace(dto.StoreName)) { query.AddClause(viewInTransitQtyDataRow.StoreNameEntityColumn, EntityQueryOp.EQ, dto.StoreName); }
						// The query runs through manager.GetEntities directly, as GetByCompanyCode
						// does, rather than through PmUtilities.
						return manager.GetEntities<viewInTransitQty>(query, strategy);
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
			return viewInTransitQties;
		}

        /// <summary>
        /// No clause is added, so filtering comes entirely from the query passed in.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<viewInTransitQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query , QueryStrategy strategy, string loggingLevel)
        {
			EntityList<viewInTransitQty> viewInTransitQties= new EntityList<viewInTransitQty>();
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewInTransitQties; }
            try
            {
                return Utilities.PmUtilities.GetEntities<viewInTransitQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return viewInTransitQties;
        }
		
		/// <summary>
		/// Paging is left to PmUtilities.GetPages. The longer LogException overload carries
		/// loggingLevel into the log, with the other text fields left empty.
		/// </summary>
		public IdeaBlade.Persistence.EntityList<viewInTransitQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return new EntityList<viewInTransitQty>();
			}
			try
			{
				return EntityServices.Utilities.PmUtilities.GetPages<viewInTransitQty>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return new EntityList<viewInTransitQty>();
		}
	}
}
