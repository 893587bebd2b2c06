using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;


namespace EntityServices.Services
{
    /// <summary>
    /// Class that serves as interface for comment information
    /// </summary>
    public class CommentService : IPersistenceService<Comment>, IDisposable
    {
        #region IDisposable Mehods
        /// <summary>
        /// Dispose of resources
        /// </summary>
        void IDisposable.Dispose()
        {
        }
        #endregion

        #region - public methods -
        /// <summary>
        /// Get comment by id
        /// </summary>
        /// <param name="manager">manager used to get entity</param>
        /// <param name="Id">input comment id</param>
        /// <param name="logger">interface class that does logging</param>
        /// <param name="strategy">query strategy </param>
        /// <param name="loggingLevel">logging level</param>
        /// <returns>The comment or null if does not exist</returns>
        public Comment GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy = QueryStrategy.CacheOnly, string loggingLevel = "")
        {
            // The connection check sits inside the try, so a failure while checking is logged and
            // null is returned. A disconnected manager also gives null, but without a log entry.
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    //Query
                    var query = new RdbQuery(typeof(Comment));
                    query.AddClause(CommentDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // With the default CacheOnly strategy, only comments already held in the
                    // manager's cache are found. Pass another strategy to reach the data source.
                    return manager.GetEntity<Comment>(query, strategy);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Null covers both disconnection and logged failures, so callers cannot tell these
            // cases apart from the result alone.
            return null;
        }

        /// <summary>
        /// Gets comment entities by search criteria
        /// </summary>
        /// <param name="manager">manager to get entities</param>
        /// <param name="searchParams">input params to filter on</param>
        /// <param name="logger">interface class to do logging</param>
        /// <param name="strategy">query strategy</param>
        /// <param name="loggingLevel">logging level</param>
        /// <returns>The comments that match the search</returns>
        public EntityList<Comment> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            var retCollection = new EntityList<Comment>();
            // This check runs outside the try, so an exception from it reaches the caller instead
            // of being logged.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retCollection;
            }

            try
            {
                // A null DTO or a DTO of any other type is not treated as an error: the empty list
                // is returned without logging.
                if (searchParams is CommentSearchDTO)
                {
                    try
                    {
                        var inDto = searchParams as CommentSearchDTO;
                        var query = new RdbQuery(typeof(Comment));
                        // The company code is always applied, even when it is zero, so every
                        // search is limited to one company.
                        query.AddClause(CommentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, inDto.CompanyCode);
                        // Each optional id filter is added only when its value is greater than
                        // zero. Zero or a negative value leaves that column unfiltered, so a DTO
                        // with only the company code set returns all of that company's comments.
                        if (inDto.Id > 0) query.AddClause(CommentDataRow.IdEntityColumn, EntityQueryOp.EQ, inDto.Id);
                        if (inDto.InvGroupId > 0) query.AddClause(CommentDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, inDto.InvGroupId);
                        if (inDto.WorkstationId > 0) query.AddClause(CommentDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, inDto.WorkstationId);
                        if (inDto.EmployeeId > 0) query.AddClause(CommentDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, inDto.EmployeeId);
                        if (inDto.TransactionId > 0) query.AddClause(CommentDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, inDto.TransactionId);
                        if (inDto.PurchaseOrderId > 0) query.AddClause(CommentDataRow.PurchaseOrderIdEntityColumn, EntityQueryOp.EQ, inDto.PurchaseOrderId);
                        if (inDto.ReceivingId > 0) query.AddClause(CommentDataRow.ReceivingIdEntityColumn, EntityQueryOp.EQ, inDto.ReceivingId);
                        if (inDto.TransferId > 0) query.AddClause(CommentDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, inDto.TransferId);

                        return PmUtilities.GetEntities<Comment>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // A failure while building or running the query is logged here and falls
                        // through to the empty list.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }


                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // An empty list means one of three things: no matches, an unsupported DTO, or a logged
            // failure.
            return retCollection;
        }


        /// <summary>
        /// Gets the comments that match the given query
        /// </summary>
        /// <param name="manager">manager to get entities</param>
        /// <param name="logger">interface class for logging</param>
        /// <returns>The matching comments</returns>
        public EntityList<Comment> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            var retCollection = new EntityList<Comment>();
            // As in SearchBy, the connection check is outside the try. The query is run as given,
            // and no company or other filter is added here.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retCollection;
            }

            try
            {
                return PmUtilities.GetEntities<Comment>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retCollection;
        }

        /// <summary>
        /// Gets the comments that match the given paged query
        /// </summary>
        /// <param name="manager">manager to get entities</param>
        /// <param name="logger">interface class for logging</param>
        /// <returns>The matching comments</returns>
        public EntityList<Comment> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            var retCollection = new EntityList<Comment>();
            // Paged results follow the same rules: a disconnected manager gives an empty list with
            // an info entry, and failures are logged and also give an empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retCollection;
            }

            try
            {
                return PmUtilities.GetPages<Comment>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retCollection;
        }
        #endregion

    }

}
