/*
 * Helpers around an IdeaBlade PersistenceManager. They provide a throttled connection check,
 * detection of a cancelled-request error anywhere in an exception chain, and a deployment level
 * read from the ClickOnce update location. They also cover traced entity deletion, a text-length
 * lookup by reflection, an XML round-trip copy, and query wrappers that retry a failed fetch. The
 * only shared state is the time of the last full connection check, which is process-wide and
 * applies to every manager passed in. The paged loader builds on the retrying GetEntities.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using IdeaBlade.Util;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace EntityServices.Utilities
{
    public static class PmUtilities
    {
        /// <summary>
        /// Starts at DateTimeOffset's default minimum value, so the first call always does a full
        /// check.
        /// </summary>
        static DateTimeOffset _lastSuccessfulConnectionCheck;
        const int ConnectionCheckSecondsInterval = 30;

        /// <summary>
        /// Within 30 seconds of the last full check it returns only the manager's local IsConnected
        /// flag without contacting the data source. Otherwise it reconnects if needed, asks for the
        /// "default" data source key status and reports true only for Available. The timestamp is
        /// reset after every full check that completes, whether or not the status was Available, so
        /// the next 30 seconds rely on IsConnected again.
        /// </summary>
        private static bool CheckConnection(PersistenceManager manager, ILoggingService logger, string loggingLevel)
        {
            if ((DateTimeOffset.UtcNow - _lastSuccessfulConnectionCheck).TotalSeconds < ConnectionCheckSecondsInterval)
            {
                return manager.IsConnected;
            }
            else
            {
                string loggingString = "Checking Connection";

                if (manager.IsConnected == false)
                {
                    loggingString += " - Manager Not Connected! Attempting To Reconnect";
                    manager.Connect();
                }

                DataSourceKeyStatus status = manager.CheckDataSourceKey("default");
                loggingString += $" - Server Status:{status}";

                bool retVal = status == DataSourceKeyStatus.Available;
                _lastSuccessfulConnectionCheck = DateTimeOffset.UtcNow;

                logger.LogInfo(loggingString, loggingLevel);
                return retVal;
            }
        }

        /// <summary>
        /// A null manager and any exception both return false; the exception is logged with the
        /// caller's ExCoreInfo rather than thrown.
        /// </summary>
        public static bool IsConnected(PersistenceManager manager, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            if (manager == null)
            {
                logger.LogInfo("IsConnected = Persistence Manager was Null", exCoreInfo.LoggingLevel);
                return false;
            }
            try
            {
                return CheckConnection(manager, logger, exCoreInfo.LoggingLevel);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
                return false;
            }
        }
        /// <summary>
        /// Same as the ExCoreInfo overload, but the exception is logged with empty context strings
        /// and a plain logging level.
        /// </summary>
        public static bool IsConnected(PersistenceManager manager, ILoggingService logger, string loggingLevel)
        {
            if (manager == null)
            {
                logger.LogInfo("IsConnected = Persistence Manager was Null", loggingLevel);
                return false;
            }
            try
            {
                return CheckConnection(manager, logger, loggingLevel);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel);
                return false;
            }
        }

        /// <summary>
        /// Walks the exception and each InnerException until one message contains the
        /// cancelled-request text, so a wrapper whose inner exception carries that text returns
        /// true. The first message is read before any null test, so exception must not be null.
        /// </summary>
        public static bool IsRetryPersistenceServerError(Exception exception)
        {
            bool foundProblem = false;
            string searchString = $"The request was aborted: The request was canceled";
            Exception exc = exception;
            do
            {
                if (exc.Message.Contains(searchString))
                {
                    foundProblem = true;
                    break;
                }
                else
                {
                    exc = exc.InnerException;
                }

            }
            while (exc != null);

            return foundProblem;
        }

        /// <summary>
        /// Returns 0 for a network-deployed app whose update location has neither marker, 1 for
        /// "-BETA", 2 for "-ALPHA" and 3 when not network deployed. "-ALPHA" is tested first, so a
        /// location containing both yields 2. The tests are case-sensitive, and any exception
        /// leaves the result at 0.
        /// </summary>
        public static int CheckOperatingVersion()
        {
            int retVal = 0;
            try
            {
                bool networkApp = ApplicationDeployment.IsNetworkDeployed;
                ApplicationDeployment currentNetworkDeployment = null;
                if (networkApp)
                {
                    currentNetworkDeployment = ApplicationDeployment.CurrentDeployment;
                    string AppVersion = currentNetworkDeployment.CurrentVersion.ToString();
                    string LiveUri = currentNetworkDeployment.UpdateLocation.OriginalString;
                    if (LiveUri.Contains("-ALPHA"))
                        retVal = 2;
                    else if (LiveUri.Contains("-BETA"))
                        retVal = 1;
                    else
                        retVal = 0;
                }
                else
                {
                    retVal = 3;
                }
            }
            catch { }
            return retVal;
        }
        /// <summary>
        /// The four checks compare against nested levels: a result of 2 makes CheckIsAlpha,
        /// CheckIsBeta and CheckIsProd true and CheckIsDebug false. Each call reads the deployment
        /// information again.
        /// </summary>
        public static bool CheckIsProd()
        {
            return (CheckOperatingVersion() >= 0);
        }
        public static bool CheckIsBeta()
        {
            return (CheckOperatingVersion() >= 1);
        }
        public static bool CheckIsAlpha()
        {
            return (CheckOperatingVersion() >= 2);
        }
        public static bool CheckIsDebug()
        {
            return (CheckOperatingVersion() >= 3);
        }

        /// <summary>
        /// The trace is written before Delete, so the key is logged even if Delete throws.
        /// </summary>
        public static void DeleteEntity(Entity entity, string logDetail, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            logger.LogTrace(nameof(PmUtilities), $"Deleting Entity with PK of {entity.PrimaryKey} {logDetail}", exCoreInfo.LoggingLevel);
            entity.Delete();
        }

        /// <summary>
        /// Reads the first constructor argument of MaxTextLengthAttribute on the column's property.
        /// Any failure, such as a missing property or attribute, is swallowed and returns
        /// defaultValue. An attribute with no constructor argument yields 0.
        /// </summary>
        public static int GetStringFieldLength(EntityColumn entityColumn, int defaultValue = 0)
        {
            int maxLen = defaultValue;
            try
            {
                Type entityType = entityColumn.EntityType;
                string columnName = entityColumn.ColumnName;
                var test = entityType.GetProperty(columnName);
                var findValue = test.CustomAttributes?.FirstOrDefault(f => f.AttributeType.Equals(typeof(MaxTextLengthAttribute)));
                var output = findValue.ConstructorArguments?.FirstOrDefault().Value;
                if (output == null) { output = 0; }
                maxLen = (int)output;
            }
            catch
            {
            }

            return maxLen;
        }

        /// <summary>
        /// Deep copy through XmlSerializer: T must be XML-serializable, and members the serializer
        /// does not write come back at their defaults.
        /// </summary>
        public static T Copy<T>(T input)
        {
            using (var stream = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stream, input);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Makes up to retryCount + 1 attempts: with the default of 1, a first failure is retried
        /// once and a second failure is rethrown. A retryCount of 0 or less stops after the first
        /// failure. Attempts follow each other with no delay.
        /// </summary>
        public static EntityList<T> GetEntities<T>(PersistenceManager manager, RdbQuery query, QueryStrategy strategy, int retryCount = 1) where T : Entity
        {
            EntityList<T> entityList;

            while (true)
            {
                try
                {
                    entityList = manager.GetEntities<T>(query, strategy);
                    break;
                }
                catch (Exception exc)
                {
                    if (retryCount > 0)
                    {
                        retryCount--;
                    }
                    else
                    {
                        throw exc;
                    }
                }
            }
            return entityList;
        }
        /// <summary>
        /// Same retry loop for a paged query; it fetches only the query's current page.
        /// </summary>
        public static EntityList<T> GetEntities<T>(PersistenceManager manager, PagedRdbQuery query, QueryStrategy strategy, int retryCount = 1) where T : Entity
        {
            EntityList<T> entityList;

            while (true)
            {
                try
                {
                    entityList = manager.GetEntities<T>(query, strategy);
                    break;
                }
                catch (Exception exc)
                {
                    if (retryCount > 0)
                    {
                        retryCount--;
                    }
                    else
                    {
                        throw exc;
                    }
                }
            }
            return entityList;
        }
        /// <summary>
        /// Same retry loop for a stored-procedure query.
        /// </summary>
        public static EntityList<T> GetEntities<T>(PersistenceManager manager, StoredProcRdbQuery query, QueryStrategy strategy, int retryCount = 1) where T : Entity
        {
            EntityList<T> entityList;

            while (true)
            {
                try
                {
                    entityList = manager.GetEntities<T>(query, strategy);
                    break;
                }
                catch (Exception exc)
                {
                    if (retryCount > 0)
                    {
                        retryCount--;
                    }
                    else
                    {
                        throw exc;
                    }
                }
            }
            return entityList;
        }

        /// <summary>
        /// Same retry loop for a single entity.
        /// </summary>
        public static T GetEntity<T>(PersistenceManager manager, RdbQuery query, QueryStrategy strategy, int retryCount = 1) where T : Entity
        {
            T entity;

            while (true)
            {
                try
                {
                    entity = manager.GetEntity<T>(query, strategy);
                    break;
                }
                catch (Exception exc)
                {
                    if (retryCount > 0)
                    {
                        retryCount--;
                    }
                    else
                    {
                        throw exc;
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Fetches pages in order, advancing with NextPage after each, until IsLastPage is true or
        /// maxPages pages are read; maxPages 2 reads at most the first two pages. Each page gets
        /// the default single retry. Any exception ends the loop and returns the pages gathered so
        /// far without rethrowing, and the query is left positioned after the pages read.
        /// </summary>
        public static EntityList<T> GetPages<T>(PersistenceManager manager, PagedRdbQuery pagedQuery, QueryStrategy strategy, int maxPages = Int32.MaxValue) where T : Entity
        {
            EntityList<T> combinedResults = new EntityList<T>();
            try
            {
                int page = 0;
                while (pagedQuery.IsLastPage != true && page < maxPages)
                {
                    combinedResults.AddRange(GetEntities<T>(manager, pagedQuery, strategy));
                    pagedQuery.NextPage();
                    page++;
                }
            }
            catch
            {
            }
            return combinedResults;
        }
    }
}
