/*
 * Queries Vendor entities through a PersistenceManager the caller passes in. Lookups go by company
 * code, by vendor id, by lists of ids or abbreviated names, from a VendorSearchDTO, from a
 * prebuilt query, asynchronously, or page by page. The list lookups split their input into
 * fixed-size batches, call a private retrieve method once per batch, and append each batch's
 * results in order to one list. Most methods log exceptions and return an empty list, null or
 * Guid.Empty. The list lookups, ToEntityListAsync and the logger-free SearchBy do not check the
 * connection first. No state is held between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityServices.Services
{
	public class VendorService:IPersistenceService<Vendor>, IDisposable
	{
		public void Dispose()
		{
		}

        /// <summary>
        /// Same filter as in the Transfer service, but the query runs through
        /// PmUtilities.GetEntities rather than manager.GetEntities.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<Vendor> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
				if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return new EntityList<Vendor>(); }
				if (manager.IsConnected)
				{
					RdbQuery query = new RdbQuery(typeof(Vendor));
					query.AddClause(VendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					return Utilities.PmUtilities.GetEntities<Vendor>(manager, query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
            return new EntityList<Vendor>();
        }

		/// <summary>
		/// The Id parameter is matched against the VendorId column.
		/// </summary>
		public Vendor GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			try
			{
				if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }
				if ( manager.IsConnected)
				{
					RdbQuery query = new RdbQuery(typeof(Vendor));
					query.AddClause(VendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, Id);
					return manager.GetEntity<Vendor>(query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
			return null;
		}

		/// <summary>
		/// Splits idList into batches of 100. For example, 250 ids give queries of 100, 100 and 50.
		/// Exactly 100 ids give a single query, because the loop runs only while more than 100
		/// remain. An empty list still makes one query with an empty In list. A null idList makes
		/// ToList throw, which is logged and gives the empty list.
		/// </summary>
		public EntityList<Vendor> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<Vendor> vendors = new EntityList<Vendor>();
            try
            {
                int chunkLimit = 100;
                // ToList makes a copy, so the RemoveRange calls below never shrink the caller's
                // list.
                var _poNumsChunk = idList.ToList();
                while (_poNumsChunk.Count > chunkLimit)
                {
                    var poNumsToProcess = _poNumsChunk.Take(chunkLimit).ToList();
                    // Dropping the batch just taken is what moves the loop forward. Without it the
                    // same first 100 ids would be sent forever.
                    _poNumsChunk.RemoveRange(0, chunkLimit);
                    vendors.AddRange(GetByIdList_retrieve(manager, poNumsToProcess, logger, strategy, exCoreInfo));
                }
                vendors.AddRange(GetByIdList_retrieve(manager, _poNumsChunk, logger, strategy, exCoreInfo));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            return vendors;
        }
        /// <summary>
        /// Each batch catches its own exceptions. A failing batch adds nothing, and the vendors
        /// from the other batches are still returned.
        /// </summary>
        private EntityList<Vendor> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<Vendor> vendors = new EntityList<Vendor>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(Vendor));
                query.AddClause(VendorDataRow.VendorIdEntityColumn, EntityQueryOp.In, idList);
                vendors = Utilities.PmUtilities.GetEntities<Vendor>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            return vendors;
        }

		/// <summary>
		/// Same batching as GetByIdList but with batches of 50. For example, 120 strings give
		/// queries of 50, 50 and 20. The strings are matched against the abbreviated name column.
		/// </summary>
		public EntityList<Vendor> GetByAbvNameList(PersistenceManager manager, List<string> poNums, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<Vendor> listOfVend = new EntityList<Vendor>();
            try
            {
                int chunkLimit = 50;
                var _poNumsChunk = poNums.ToList();
                while (_poNumsChunk.Count > chunkLimit)
                {
                    var poNumsToProcess = _poNumsChunk.Take(chunkLimit).ToList();
                    _poNumsChunk.RemoveRange(0, chunkLimit);
                    listOfVend.AddRange(GetByAbvNameList_retrieve(manager, poNumsToProcess, logger, queryStrategy,exCoreInfo));
                }
                listOfVend.AddRange(GetByAbvNameList_retrieve(manager, _poNumsChunk, logger, queryStrategy,exCoreInfo));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            return listOfVend;
        }
        private EntityList<Vendor> GetByAbvNameList_retrieve(PersistenceManager manager, List<string> poNums, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<Vendor> listOfVend = new EntityList<Vendor>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(Vendor));
                // The company code comes from exCoreInfo rather than a parameter, so only that
                // company's vendors can match a name.
                query.AddClause(VendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(VendorDataRow.AbvNameEntityColumn, EntityQueryOp.In, poNums);
                listOfVend.AddRange(Utilities.PmUtilities.GetEntities<Vendor>(manager, query, queryStrategy));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            return listOfVend;
        }
        /// <summary>
        /// The company code clause is always added, even when it is zero. The name is compared
        /// using the operator the DTO carries in CompanyNameOp. The vendor code is added only when
        /// above zero. ExcludeInactive adds Inactive = false. Any searchParams that is not a
        /// VendorSearchDTO, including null, gives the empty list.
        /// </summary>
        public EntityList<Vendor> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
			EntityList<Vendor> vendors = new EntityList<Vendor>();
			if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return vendors; }
			try
			{
				if (searchParams is VendorSearchDTO)
				{
					try
					{
						int searches = 0;
						VendorSearchDTO dto = searchParams as VendorSearchDTO;
						RdbQuery query = new RdbQuery(typeof(Vendor));
						query.AddClause(VendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
						//name
						if (!string.IsNullOrWhiteSpace(dto.CompanyName)) { query.AddClause(VendorDataRow.NameEntityColumn, dto.CompanyNameOp, dto.CompanyName); searches++; }
						//Vendor Code
						if (dto.VendorCode>0) { query.AddClause(VendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, dto.VendorCode); searches++; }
						//exclude inactive
						if (dto.ExcludeInactive) { query.AddClause(VendorDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false); }
						//check for more than 2 searches (excluding inactive)
						if (searches > 2) {query.AddOperator(EntityBooleanOp.And);}
						//done
						return Utilities.PmUtilities.GetEntities<Vendor>(manager, query, strategy);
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
			return vendors;
		}
        /// <summary>
        /// Builds the same query as the overload above but takes no logger. It tests
        /// manager.IsConnected directly and has no try/catch, so any exception reaches the caller.
        /// </summary>
        public EntityList<Vendor> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            EntityList<Vendor> vendors = new EntityList<Vendor>();
            if (!manager.IsConnected) { return vendors; }
            if (searchParams is VendorSearchDTO)
            {
                int searches = 0;
                VendorSearchDTO dto = searchParams as VendorSearchDTO;
                RdbQuery query = new RdbQuery(typeof(Vendor));
                query.AddClause(VendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                //name
                if (!string.IsNullOrWhiteSpace(dto.CompanyName)) { query.AddClause(VendorDataRow.NameEntityColumn, dto.CompanyNameOp, dto.CompanyName); searches++; }
                //Vendor Code
                if (dto.VendorCode > 0) { query.AddClause(VendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, dto.VendorCode); searches++; }
                //exclude inactive
                if (dto.ExcludeInactive) { query.AddClause(VendorDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false); }
                //check for more than 2 searches (excluding inactive)
                if (searches > 2) { query.AddOperator(EntityBooleanOp.And); }
                //done
                return Utilities.PmUtilities.GetEntities<Vendor>(manager, query, strategy);
            }
            return vendors;
        }
		
		/// <summary>
		/// No clause is added, so the result depends entirely on the query the caller built.
		/// </summary>
		public EntityList<Vendor> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<Vendor> vendors = new EntityList<Vendor>();
			if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return vendors; }
			try
			{
				return Utilities.PmUtilities.GetEntities<Vendor>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
			return vendors;
		}

        /// <summary>
        /// Creates a new Guid, passes it with the query to manager.GetEntitiesAsync on a
        /// thread-pool task, and returns that Guid. Guid.Empty means the call threw. No entities
        /// come back from this method, and the connection is not checked.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            return await Task.Run(() =>
            {

                var request = Guid.NewGuid();
                try
                {
					manager.GetEntitiesAsync<Vendor>(query, strategy, request);
				}
				catch (Exception ex)
                {
                    logger.LogException(ex);
                    return Guid.Empty;
                }
                return request;
            });
        }

        /// <summary>
        /// Unlike the Transfer and view services, this passes int.MaxValue as a fourth argument to
        /// PmUtilities.GetPages.
        /// </summary>
        public EntityList<Vendor> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query , QueryStrategy strategy, string loggingLevel)
        {
			EntityList<Vendor> vendors = new EntityList<Vendor>();
			if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return vendors; }
			try
			{
                return Utilities.PmUtilities.GetPages<Vendor>(manager, query, strategy, int.MaxValue);
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}
			return vendors;
		}
	}
}
