/*
 * Reads DataCapSettings rows through a PersistenceManager that the caller passes in. Lookups are
 * by company code, by id, or by workstation id, and three variants combine the workstation id with
 * one of the enable flags: credit, prepaid or loyalty. The search path takes a
 * DataCapSettingsSearchDTO, and the list path takes a plain or paged query built by the caller.
 * Methods that return lists give back an empty list when disconnected or on a logged exception.
 * Methods that return one entity give back null in those cases. Exceptions are logged through the
 * supplied ILoggingService and never rethrown.
 */
using System;
using RT2_5.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class DataCapSettingsService : IPersistenceService<DataCapSettings> 
    {
        /// <summary>
        /// Holds no state or resources, because every dependency arrives as a method argument.
        /// </summary>
        public void Dispose(){
            
        }


        /// <summary>
        /// One equality clause on the company code, run through PmUtilities.GetEntities. An empty
        /// list is returned when disconnected or after a logged exception.
        /// </summary>
        public EntityList<DataCapSettings> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            

            try{

                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                    RdbQuery q = new RdbQuery(typeof(DataCapSettings));
                    q.AddClause(DataCapSettingsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return Utilities.PmUtilities.GetEntities<DataCapSettings>(manager, q,strategy);
                    
                    

                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return new EntityList<DataCapSettings>();
        }

        /// <summary>
        /// When disconnected, this logs an info message and returns an empty list. A searchParams
        /// object that is not a DataCapSettingsSearchDTO also yields the empty list, with nothing
        /// logged.
        /// </summary>
        public EntityList<DataCapSettings> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            EntityList<DataCapSettings> Entities = new EntityList<DataCapSettings>();
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return Entities;
            }
            try {
                if (searchParams is DataCapSettingsSearchDTO){
                    try{
                        int numberOfSearchCriteria = 0;
                        DataCapSettingsSearchDTO dto = searchParams as DataCapSettingsSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(DataCapSettings));

                        // The company code clause is added unconditionally, so a DTO whose
                        // CompanyCode was never set still filters on that default value.
                        q.AddClause(DataCapSettingsDataRow.CompanyCodeEntityColumn,EntityQueryOp.EQ, dto.CompanyCode);

                        // The Id filter applies only to positive values. For example, Id 0 or -1
                        // leaves just the company clause, while Id 42 adds a second clause
                        // requiring id 42 and raises the counter to 1.
                        if (dto.Id > 0){
                            q.AddClause(DataCapSettingsDataRow.IdEntityColumn,EntityQueryOp.EQ, dto.Id);
                            numberOfSearchCriteria++;
                        }
                        

                        if (numberOfSearchCriteria > 2){
                            q.AddOperator(EntityBooleanOp.And);
                        }
                        return Utilities.PmUtilities.GetEntities<DataCapSettings>(manager, q, strategy);

                    }
                    catch (Exception e ){
                        // Logs the failure, then falls out to return the empty Entities list
                        // created at the top.
                        logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
                    }

                }


            } catch(Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return Entities;
            

        }

        /// <summary>
        /// Runs a query built by the caller through PmUtilities.GetEntities. It returns an empty
        /// list when disconnected, after logging an info message, or when the query throws.
        /// </summary>
        public EntityList<DataCapSettings> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel){
            EntityList<DataCapSettings> Entities = new EntityList<DataCapSettings>();
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return Entities;
            }
            try{
                Entities = Utilities.PmUtilities.GetEntities<DataCapSettings>(manager, query, strategy);

            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return Entities;
        }


        /// <summary>
        /// Single-entity lookup on the id column. It returns null when disconnected or on a logged
        /// exception, so callers must check for null before use.
        /// </summary>
        public DataCapSettings GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            try{

                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                    RdbQuery q = new RdbQuery(typeof(DataCapSettings));
                    q.AddClause(DataCapSettingsDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                    return manager.GetEntity<DataCapSettings>(q,strategy);

                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Returns every settings row for the workstation, unlike the three flag lookups below,
        /// which each return a single entity.
        /// </summary>
        public EntityList<DataCapSettings> GetByWorkstationId(PersistenceManager manager, long workstationId, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            try{

                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                    RdbQuery q = new RdbQuery(typeof(DataCapSettings));
                    q.AddClause(DataCapSettingsDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    return Utilities.PmUtilities.GetEntities<DataCapSettings>(manager, q,strategy);


                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return new EntityList<DataCapSettings>();
        }

        /// <summary>
        /// Adds two clauses, workstation id and EnableCredit equal to true, and asks the manager
        /// for one entity. The result is null when disconnected or after a logged exception.
        /// </summary>
        public DataCapSettings GetByWorkstationEnableCredit(PersistenceManager manager, long workstationId, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            try{

                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                    RdbQuery q = new RdbQuery(typeof(DataCapSettings));
                    q.AddClause(DataCapSettingsDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    q.AddClause(DataCapSettingsDataRow.EnableCreditEntityColumn, EntityQueryOp.EQ, true);
                    return manager.GetEntity<DataCapSettings>(q,strategy);

                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Same shape as the credit lookup, but the second clause requires EnablePrePaid to be
        /// true.
        /// </summary>
        public DataCapSettings GetByWorkstationEnablePrePaid(PersistenceManager manager, long workstationId, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            try{

                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                    RdbQuery q = new RdbQuery(typeof(DataCapSettings));
                    q.AddClause(DataCapSettingsDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    q.AddClause(DataCapSettingsDataRow.EnablePrePaidEntityColumn, EntityQueryOp.EQ, true);
                    return manager.GetEntity<DataCapSettings>(q,strategy);

                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Same shape again, with EnableLoyalty required to be true.
        /// </summary>
        public DataCapSettings GetByWorkstationEnableLoyalty(PersistenceManager manager, long workstationId, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            try{

                // Reads the manager's own IsConnected property instead of calling
                // PmUtilities.IsConnected, so the logger and loggingLevel are not passed into this
                // connection check.
                if (manager.IsConnected){
                    RdbQuery q = new RdbQuery(typeof(DataCapSettings));
                    q.AddClause(DataCapSettingsDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    q.AddClause(DataCapSettingsDataRow.EnableLoyaltyEntityColumn, EntityQueryOp.EQ, true);
                    return manager.GetEntity<DataCapSettings>(q,strategy);

                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, using PmUtilities.GetPages with a PagedRdbQuery. It
        /// has the same empty-list results for a disconnected manager or a logged exception.
        /// </summary>
        public EntityList<DataCapSettings> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel){
            EntityList<DataCapSettings> Entities = new EntityList<DataCapSettings>();
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return Entities;
            }
            try{
                Entities = Utilities.PmUtilities.GetPages<DataCapSettings>(manager, query, strategy);

            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return Entities;
        }
    }
}
