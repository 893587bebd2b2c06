using System;
using System.Collections.Generic;
using System.Linq;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;
using EntityServices.DTO;

namespace EntityServices.Services
{
	/// <summary>
	/// Data-access service for DocTrailerTemplate rows. Every public method returns null or an
	/// empty list instead of throwing, so callers must check the result rather than rely on
	/// exceptions to detect failure.
	/// </summary>
	public class DocTrailerTemplateService : IPersistenceService<RT2_5.Models.DocTrailerTemplate>, IDisposable
	{
		/// <summary>
		/// Perform any cleanup required by the implementing class
		/// </summary>
		/// <remarks></remarks>
		public void Dispose()
		{
		}

		/// <summary>
		/// Called from the factory method to retrieve a specific DocTrailerTemplate by a query to the database
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting DocTrailerTemplate will be attached to.</param>
		/// <param name="Id">The unique id of the object.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>An object from the database where the unique id of the DocTrailerTemplate matches the parameter sent in</returns>
		/// <remarks></remarks>
		public RT2_5.Models.DocTrailerTemplate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			// When the manager is not connected no query runs, and the method logs an info message
			// and returns null.
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					// The inner and outer handlers both log at the same level. The outer one only
					// sees exceptions raised by the inner logging call itself.
					try
					{
						RdbQuery query = new RdbQuery(typeof(RT2_5.Models.DocTrailerTemplate));
						query.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
						// Returns the single entity whose Id matches. The strategy decides whether
						// the cache or the database is consulted first.
						return manager.GetEntity<RT2_5.Models.DocTrailerTemplate>(query, strategy);
					} catch (Exception ex) {
						logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
					}
				}
				catch (Exception ex)
				{
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				}
			}
			else
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			}

			// Reached on a lost connection or after a logged exception, so null means "not found
			// or failed" to the caller.
			return null;
		}

		/// <summary>
		/// Returns templates for the company that either belong to the given inventory group or
		/// have no group at all, so company defaults come back alongside group-specific rows.
		/// Unlike the other methods, no connection check is made, and failures are logged through
		/// exCoreInfo.
		/// </summary>
		public EntityList<RT2_5.Models.DocTrailerTemplate> GetByNullableInvGroupId(PersistenceManager manager, long companyCode, long invGroupId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			EntityList<RT2_5.Models.DocTrailerTemplate> publicFaxProcesses = new EntityList<RT2_5.Models.DocTrailerTemplate>();
			try
			{
				RdbQuery query = new RdbQuery(typeof(RT2_5.Models.DocTrailerTemplate));
				query.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
				// The two InvGroupId clauses must stay adjacent and be followed by the Or
				// operator. AddOperator combines the most recent clauses, which yields CompanyCode
				// AND (InvGroupId = group OR InvGroupId IS NULL).
				query.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
				query.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, null);
				// Moving this operator, or adding a clause before it, changes which clauses are
				// ORed together.
				query.AddOperator(EntityBooleanOp.Or);
				publicFaxProcesses = PmUtilities.GetEntities<RT2_5.Models.DocTrailerTemplate>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo);
			}
			// On an exception the empty list created above is returned, so an empty result does
			// not by itself mean no rows exist.
			return publicFaxProcesses;
		}

		/// <summary>
		/// Executes a search via the SQL server based on the details provided in the search DTO object.  Return a query for retrieving a list of DocTrailerTemplate objects that match the search parameters provided.
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting queries of DocTrailerTemplate will be attached to.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="searchParams">Sanitized information sent from the client into a DTO object that contains any filter parameters for the object in question</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>Iterable list of DocTrailerTemplateobjects that match the search parameters provided.  Empty if there are none.</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.DocTrailerTemplate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.DocTrailerTemplate> query = new EntityList<RT2_5.Models.DocTrailerTemplate>();
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					// Search parameters of any other DTO type are ignored silently and yield the
					// empty list.
					if (searchParams is DocTrailerTemplateSearchDTO)
					{
						try
						{
							RdbQuery qry = new RdbQuery(typeof(RT2_5.Models.DocTrailerTemplate));
							DocTrailerTemplateSearchDTO tmpFilter = searchParams as DocTrailerTemplateSearchDTO;
							// Zero or negative values for CompanyCode, Id, InvGroupId and
							// DocTypeId mean "no filter". A DTO with every field at its default
							// therefore returns all templates.
							if (tmpFilter.CompanyCode > 0)
							{
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, tmpFilter.CompanyCode);
							}
							if (tmpFilter.Id > 0)
							{
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, tmpFilter.Id);
							}
							// If InvGroupId is positive and OnlyNullInvGroupId or
							// ShowCompanyDefaultOnly is also set, both equality clauses on
							// InvGroupId are kept. A column cannot equal a value and be null at
							// once, so such a search returns no rows.
							if (tmpFilter.InvGroupId > 0)
							{
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, tmpFilter.InvGroupId);
							}
							// This flag and ShowCompanyDefaultOnly add the same null clause.
							// Setting both adds it twice, with no change to the result.
							if (tmpFilter.OnlyNullInvGroupId)
							{
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, null);
							}
							if (tmpFilter.DocTypeId > 0)
							{
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.DocTypeIdEntityColumn, EntityQueryOp.EQ, tmpFilter.DocTypeId);
							}

							//If set to show only the company default rows
							if (tmpFilter.ShowCompanyDefaultOnly)
							{
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, null);
							}

							//If set to exclude Inactive rows
							if (tmpFilter.ExcludeInactive)
							{
								// Without this flag, inactive templates are included in the
								// results.
								qry.AddClause(RT2_5.Models.DocTrailerTemplateDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
							}

							// Once all filtering requirements have been met add them to the dbquery and run the query
							return PmUtilities.GetEntities<RT2_5.Models.DocTrailerTemplate>(manager, qry, strategy);
						}
						catch (Exception ex)
						{
							logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
						}
					}

				}
				catch (Exception ex)
				{
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				}

			}
			else
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			}

			//Returning a blank list of entries
			return query;
		}

		/// <summary>
		/// Retrieves the list of DocTrailerTemplate for the provided query.
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting DocTrailerTemplate will be attached to.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="query">Rdb query to be passed to the persistence framework to populate the ToEntityList from.</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>List of DocTrailerTemplate objects populated from the entries from the RdbQuery</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.DocTrailerTemplate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			// Runs a query the caller has already built. The result is empty, never null, when
			// disconnected or on failure.
			EntityList<RT2_5.Models.DocTrailerTemplate> listOfEntities = new EntityList<RT2_5.Models.DocTrailerTemplate>();
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					listOfEntities = PmUtilities.GetEntities<RT2_5.Models.DocTrailerTemplate>(manager, query, strategy);
				}
				catch (Exception ex)
				{
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				}

			}
			else
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			}

			return listOfEntities;
		}

		/// <summary>
		/// 
		/// Retrieves paged list of DocTrailerTemplate for the provided query.
		/// Call this method in a loop if you want all the rows to be read.
		/// Read only the entities of type PagedEntityList. of type DocTrailerTemplate
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting DocTrailerTemplate will be attached to.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="query">PagedRdbQuery to be passed to the persistence framework to populate the ToEntityList from.</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>List of DocTrailerTemplate objects populated from the entries from the RdbQuery</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.DocTrailerTemplate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.DocTrailerTemplate> listOfEntities = new EntityList<RT2_5.Models.DocTrailerTemplate>();
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					// int.MaxValue is passed to GetPages as its limit argument, so the number of
					// pages read is bounded only by the query itself.
					listOfEntities = PmUtilities.GetPages<RT2_5.Models.DocTrailerTemplate>(manager, query, strategy, int.MaxValue);
				}
				catch (Exception ex)
				{
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				}

			}
			else
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			}

			return listOfEntities;
		}
	}
}
