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
	/// Data-access service for EmailConfig rows. Lookups by inventory group fall back to the
	/// company-wide row, whose InvGroupId is null, when no group-specific row exists.
	/// </summary>
	public class EmailConfigService : IPersistenceService<RT2_5.Models.EmailConfig>, IDisposable
	{
		/// <summary>
		/// Perform any cleanup required by the implementing class
		/// </summary>
		/// <remarks></remarks>
		public void Dispose()
		{
		}

		/// <summary>
		/// Called from the factory method to retrieve a specific EmailConfig by a query to the database
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting EmailConfig will be attached to.</param>
		/// <param name="Id">The unique id of the object.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>An object from the database where the unique id of the EmailConfig matches the parameter sent in</returns>
		/// <remarks></remarks>
		public RT2_5.Models.EmailConfig GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					RdbQuery query = new RdbQuery(typeof(RT2_5.Models.EmailConfig));
					query.AddClause(RT2_5.Models.EmailConfigDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Returns null when the manager is not connected or the query throws. The
                    // catch returns early, so line 296 is reached only on the disconnected path.
                    return manager.GetEntity<RT2_5.Models.EmailConfig>(query, strategy);
				}
				catch (Exception ex)
				{
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
					return null;
				}

			}
			else
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			}

			return null;
		}

		/// <summary>
		/// Called from the factory method to retrieve a existing EmailConfig by invGroupId and defaulting to generic one if it does not exist
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting EmailConfig will be attached to.</param>
		/// <param name="dto">Search parameters holding the company code and the invGroupId to lookup.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>

		/// <returns>An object from the database where the unique id of the EmailConfig matches the parameter sent in.</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.EmailConfig> GetByInvGroupId(PersistenceManager manager, EmailConfigSearchDTO dto, ILoggingService logger, QueryStrategy strategy, string loggingLevel, ExCoreInfo exCoreInfo)
		{
			// Tries the group-specific lookup first and then the company default. For example,
			// with company 5 and group 12 and no row for group 12, the second query selects
			// company 5 with InvGroupId null.
			EntityList<RT2_5.Models.EmailConfig> emails = new EntityList<RT2_5.Models.EmailConfig>();
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					// SearchBy logs through LoggingService.Instance rather than the logger passed
					// in, so its own failures go to that instance.
					emails = this.SearchBy(manager, dto, LoggingService.Instance, strategy, loggingLevel);

					//If no rows returned then try to get default one
					if (emails.Count == 0)
					{
						// This mutates the caller's DTO. After the call, dto.InvGroupId is null
						// whenever the fallback ran, and callers that reuse the DTO will then
						// search for defaults.
						dto.InvGroupId = null;
						emails = this.SearchBy(manager, dto, LoggingService.Instance, strategy, loggingLevel);
					}
				}
				catch (Exception ex)
				{
					logger.LogException(ex, exCoreInfo);
				}
			}
			else
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			}
			return emails;
		}

		/// <summary>
		/// Called from the factory method to retrieve a existing EmailConfig by invGroupId and defaulting to generic one if it does not exist
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting EmailConfig will be attached to.</param>
		/// <param name="dto">Search parameters holding the company code and the invGroupId to lookup.</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>

		/// <returns>An object from the database where the unique id of the EmailConfig matches the parameter sent in and defaults to generic one if empty</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.EmailConfig> GetByInvGroupId(PersistenceManager manager, EmailConfigSearchDTO dto, QueryStrategy strategy, string loggingLevel)
		{
			// This overload skips the connection check and the extra catch. SearchBy still checks
			// the connection and logs internally, and the same in-place DTO change applies.
			EntityList<RT2_5.Models.EmailConfig> emails = SearchBy(manager, dto, LoggingService.Instance, strategy, loggingLevel);

			//If no rows returned then try to get default one
			if (emails == null || emails.Count == 0)
			{
				dto.InvGroupId = null;
				emails = this.SearchBy(manager, dto, LoggingService.Instance, strategy, loggingLevel);
			}

			return emails;
		}

		/// <summary>
		/// Executes a search via the SQL server based on the details provided in the search DTO object.  Return a query for retrieving a list of EmailConfig objects that match the search parameters provided.
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting queries of EmailConfig will be attached to.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="searchParams">Sanitized information sent from the client into a DTO object that contains any filter parameters for the object in question</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>Iterable list of EmailConfigobjects that match the search parameters provided.  Empty if there are none.</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.EmailConfig> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.EmailConfig> query = new EntityList<RT2_5.Models.EmailConfig>();
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					if (searchParams is EmailConfigSearchDTO)
					{
						try
						{
							RdbQuery qry = new RdbQuery(typeof(RT2_5.Models.EmailConfig));
							EmailConfigSearchDTO tmpFilter = searchParams as EmailConfigSearchDTO;
							// A CompanyCode of zero or less drops the company filter, so the
							// search matches rows from every company.
							if (tmpFilter.CompanyCode > 0)
							{
								qry.AddClause(RT2_5.Models.EmailConfigDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, tmpFilter.CompanyCode);
							}
							// InvGroupId is always filtered, even when it is null. A null value
							// selects only company-default rows, so a search can never span all
							// groups. This is the clause the fallback in GetByInvGroupId relies
							// on.
							qry.AddClause(RT2_5.Models.EmailConfigDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, tmpFilter.InvGroupId);

							// Once all filtering requirements have been met add them to the dbquery and run the query
							return PmUtilities.GetEntities<RT2_5.Models.EmailConfig>(manager, qry, strategy);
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
		/// Same filters as the logged overload, but with no connection check and no exception
		/// handling. Query failures propagate to the caller.
		/// </summary>
		public EntityList<RT2_5.Models.EmailConfig> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
		{
			EntityList<RT2_5.Models.EmailConfig> query = new EntityList<RT2_5.Models.EmailConfig>();
			if (searchParams is EmailConfigSearchDTO)
			{
				RdbQuery qry = new RdbQuery(typeof(RT2_5.Models.EmailConfig));
				EmailConfigSearchDTO tmpFilter = searchParams as EmailConfigSearchDTO;
				if (tmpFilter.CompanyCode > 0)
				{
					qry.AddClause(RT2_5.Models.EmailConfigDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, tmpFilter.CompanyCode);
				}
				qry.AddClause(RT2_5.Models.EmailConfigDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, tmpFilter.InvGroupId);
				// ReplaceRange fills the list created here, so the method returns this list
				// instance rather than the one GetEntities returned.
				query.ReplaceRange(PmUtilities.GetEntities<RT2_5.Models.EmailConfig>(manager, qry, strategy));
			}
			return query;
		}

		/// <summary>
		/// Retrieves the list of EmailConfig for the provided query.
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting EmailConfig will be attached to.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="query">Rdb query to be passed to the persistence framework to populate the ToEntityList from.</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>List of EmailConfig objects populated from the entries from the RdbQuery</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.EmailConfig> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.EmailConfig> listOfEntities = new EntityList<RT2_5.Models.EmailConfig>();
			// The connection check comes first, so a lost connection logs an info message and
			// returns an empty list without querying.
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					listOfEntities = PmUtilities.GetEntities<RT2_5.Models.EmailConfig>(manager, query, strategy);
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
		/// Retrieves paged list of EmailConfig for the provided query.
		/// Call this method in a loop if you want all the rows to be read.
		/// Read only the entities of type PagedEntityList. of type EmailConfig
		/// </summary>
		/// <param name="manager">An active persistence manager that the resulting EmailConfig will be attached to.</param>
		/// <param name="logger">Concrete instance of a ILoggingSevice object that instantiates any concrete Logger class</param>
		/// <param name="query">PagedRdbQuery to be passed to the persistence framework to populate the ToEntityList from.</param>
		/// <param name="strategy">Query strategy for retrieving data from the query from .CacheFirst, .RetrieveFirst, or CacheOnly</param>
		/// <returns>List of EmailConfig objects populated from the entries from the RdbQuery</returns>
		/// <remarks></remarks>
		public EntityList<RT2_5.Models.EmailConfig> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.EmailConfig> listOfEntities = new EntityList<RT2_5.Models.EmailConfig>();
			if (PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				try
				{
					// int.MaxValue is the limit passed to GetPages. Failures are logged and yield
					// the empty list created above.
					listOfEntities = PmUtilities.GetPages<RT2_5.Models.EmailConfig>(manager, query, strategy, int.MaxValue);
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
