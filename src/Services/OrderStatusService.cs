/*
 * Reads OrderStatus rows through a PersistenceManager supplied on each call. Each query builds an
 * RdbQuery with clauses on OrderStatusDataRow columns and runs it through PmUtilities or the
 * manager. Every query method except ToEntityListAsync checks the connection with
 * PmUtilities.IsConnected first. All of them log exceptions and return a fallback (an empty list,
 * null or Guid.Empty) instead of throwing. The class has no fields, so calls share no state and
 * need no particular order.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    /// <summary>
    /// Dispose is empty because the manager and logger are arguments, never held or released by
    /// this class.
    /// </summary>
    public class OrderStatusService : IPersistenceService<OrderStatus>
    {
        // CLOSE CONNECTION
        public void Dispose()
        {
        }

        // LIST BY COMPANY CODE
        public EntityList<OrderStatus> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returns all order statuses for a company code. It returns an empty list when not
            // connected or when the query throws.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                    return new EntityList<OrderStatus>();
                }

                if (manager.IsConnected)
                {
                    var rdbStatement = new RdbQuery(typeof(OrderStatus));

                    rdbStatement.AddClause(OrderStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<OrderStatus>(manager, rdbStatement, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<OrderStatus>();
        }


        // DETAIL BY PRIMARY KEY
        public OrderStatus GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Unlike GetByCompanyCode, this skips the second manager.IsConnected check and queries
            // as soon as PmUtilities.IsConnected passes. Both a lost connection and an exception
            // give null.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                    return null;
                }

                var rdbStatement = new RdbQuery(typeof(OrderStatus));

                rdbStatement.AddClause(OrderStatusDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<OrderStatus>(rdbStatement, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }


        /// <summary>
        /// The query always filters on company code. It then adds a StatusName filter from
        /// DisplayName when that isn't blank, an Id filter when Id is positive, and Inactive =
        /// false when ExcludeInactive is set. For example, DisplayName "Open" with Id 0 and
        /// ExcludeInactive true adds the name and inactive clauses. A null searchParams, or one
        /// that isn't an OrderStatusSearchDTO, returns the empty list.
        /// </summary>
        public EntityList<OrderStatus> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<OrderStatus>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entities;
            }

            try
            {
                if (searchParams is OrderStatusSearchDTO)
                {
                    try
                    {
                        // Counts only the optional clauses below, not the company-code clause.
                        int clauseCount = 0;

                        OrderStatusSearchDTO dto = searchParams as OrderStatusSearchDTO;

                        var rdbStatement = new RdbQuery(typeof(OrderStatus));
                        rdbStatement.AddClause(OrderStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        if (!string.IsNullOrWhiteSpace(dto.DisplayName))
                        {
                            rdbStatement.AddClause(OrderStatusDataRow.StatusNameEntityColumn, EntityQueryOp.EQ, dto.DisplayName);
                            clauseCount++;
                        }

                        if (dto.Id > 0)
                        {
                            rdbStatement.AddClause(OrderStatusDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                            clauseCount++;
                        }

                        if (dto.ExcludeInactive)
                        {
                            rdbStatement.AddClause(OrderStatusDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            clauseCount++;
                        }

                        if (clauseCount > 2)
                        {
                            rdbStatement.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<OrderStatus>(manager, rdbStatement, strategy, 1);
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

            return entities;
        }



        //TO ENTITY LIST FROM RDB QUERY (USED TO RETURN ENTITY LIST)

        public EntityList<OrderStatus> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Runs a caller-built RdbQuery for OrderStatus rows. A lost connection or an error
            // gives an empty list.
            var entityList = new EntityList<OrderStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entityList;
            }


            try
            {
                return PmUtilities.GetEntities<OrderStatus>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Starts manager.GetEntitiesAsync on a thread-pool task, tagged with a fresh Guid, and
        /// returns that Guid rather than the rows. No connection check is made here. Guid.Empty
        /// means the call threw.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                Guid queryId = Guid.NewGuid();

                try
                {
                    manager.GetEntitiesAsync<OrderStatus>(query, strategy, queryId);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return Guid.Empty;
                }

                return queryId;
            });
        }



        /// <summary>
        /// Reads every page by passing int.MaxValue as the page limit to PmUtilities.GetPages. A
        /// lost connection or an error yields an empty list.
        /// </summary>
        public EntityList<OrderStatus> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<OrderStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entityList;
            }

            try
            {
                return PmUtilities.GetPages<OrderStatus>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
    }
}
