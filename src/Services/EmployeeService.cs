/*
 * Reads Employee entities through an IdeaBlade PersistenceManager and handles sign-in by checking
 * a supplied password against the stored hash with RT_Cryptography.PBKDF2Utility. Query methods
 * build an RdbQuery, usually after a PmUtilities.IsConnected check, and pass it to PmUtilities or
 * manager.GetEntity. Failures are logged and come back as an empty list or null. LogIn and
 * EncryptString use the same PBKDF2Utility, one to verify a password and one to hash it.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT_Cryptography;
using System;

namespace EntityServices.Services
{
    public class EmployeeService : IPersistenceService<Employee>, IDisposable, IEncryption
    {
        /// <summary>
        /// Returns every employee of the given company, or an empty list when the manager is not
        /// connected or the query throws; unlike the department version, GetEntities is called
        /// without the trailing argument.
        /// </summary>
        public EntityList<Employee> GetByCompanyCode(PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery query = new RdbQuery(typeof(Employee));
                    query.AddClause(Employee.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return EntityServices.Utilities.PmUtilities.GetEntities<Employee>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Employee>();
        }

        public EntityList<Employee> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Employee> retList = new EntityList<Employee>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            try
            {
                // Only an EmployeeDTO is searched; any other DTO type falls through to the empty
                // list.
                if (searchParams is EntityServices.DTO.EmployeeDTO)
                {
                    try
                    {
                        EntityServices.DTO.EmployeeDTO dto = searchParams as EntityServices.DTO.EmployeeDTO;
                        RdbQuery query = new RdbQuery(typeof(Employee));
                        query.AddClause(Employee.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        if (dto.ExcludeInactive)
                        {
                            // Only the company code and the ExcludeInactive flag shape this
                            // search, so other fields the DTO may carry are ignored.
                            query.AddClause(Employee.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }
                        return EntityServices.Utilities.PmUtilities.GetEntities<Employee>(manager, query, strategy);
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
            return retList;

        }

        public EntityList<Employee> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<Employee> retList = new EntityList<Employee>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            try
            {

                return EntityServices.Utilities.PmUtilities.GetEntities<Employee>(manager, query, strategy);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retList;
        }
        /// <summary>
        /// This overload skips the connection check and the catch, so any exception from the query
        /// reaches the caller.
        /// </summary>
        public EntityList<Employee> ToEntityList(PersistenceManager manager, RdbQuery query, QueryStrategy strategy)
        {
            return EntityServices.Utilities.PmUtilities.GetEntities<Employee>(manager, query, strategy);
        }
        /// <summary>
        /// Returns the employee only when an active employee with this username exists in the
        /// company given by domain and the password matches; an unknown user, an inactive user, a
        /// wrong password and an exception all return null alike.
        /// </summary>
        public Employee LogIn(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, string username, string password, long domain, string loggingLevel)
        {
            try
            {
                RdbQuery employee_query = new RdbQuery(typeof(Employee));
                employee_query.AddClause(Employee.CompanyCodeEntityColumn, EntityQueryOp.EQ, domain);
                employee_query.AddClause(Employee.UserNameEntityColumn, EntityQueryOp.EQ, username);
                employee_query.AddClause(Employee.InactiveEntityColumn, EntityQueryOp.EQ, false);
                // DataSourceOnly sends the lookup to the database rather than the local cache, so
                // a changed password or a newly set Inactive flag is seen at once; there is no
                // IsConnected check beforehand, so a lost connection shows up as a logged
                // exception.
                Employee employee = manager.GetEntity<Employee>(employee_query, QueryStrategy.DataSourceOnly);
                if (employee != null)
                {
                    // The plain password is compared against the stored hash by PBKDF2Utility, so
                    // the Password column must hold a value in the format that utility expects.
                    if (RT_Cryptography.PBKDF2Utility.IsValidPassword(password, employee.Password))
                    {
                        return employee;
                    }
                }
            }

            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Null, empty or whitespace input returns an empty string instead of a hash; any other
        /// input is passed to PBKDF2Utility.GetHashPassword.
        /// </summary>
        public string EncryptString(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return string.Empty;
            }
            return RT_Cryptography.PBKDF2Utility.GetHashPassword(str);
        }

        public void Dispose()
        {
            
        }

        public Employee GetById(PersistenceManager manager, long id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // An id of zero returns null at once, before the connection check and without logging.
            if (id == 0) return null;
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(Employee));
                query.AddClause(Employee.EmployeeIdEntityColumn, EntityQueryOp.EQ, id);
                return manager.GetEntity<Employee>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Hands the caller's paged query to PmUtilities.GetPages, returning an empty list when the
        /// manager is not connected or paging throws.
        /// </summary>
        public EntityList<Employee> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Employee> retList = new EntityList<Employee>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            try
            {
                return EntityServices.Utilities.PmUtilities.GetPages<Employee>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retList;
        }
    }
}
