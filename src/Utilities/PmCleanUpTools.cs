/*
 * Recovers after a failed PersistenceManager save by sorting the rows in the exception's
 * SaveResult by the SQL Server error text each carries. Rows rejected for a foreign-key conflict
 * are detached from the manager and counted per entity type in a trace log. Rows rejected for a
 * duplicate key are refetched from the database and saved again. RunCleanup applies the two passes
 * in that order, and each step catches and logs its own exceptions, so the caller never sees a
 * failure from the cleanup itself.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Utilities
{
    public static class PmCleanUpTools
    {
        /// <summary>
        /// Order matters: foreign-key failures are discarded first, so the re-save of the
        /// refetched duplicate-key rows does not carry them again.
        /// </summary>
        public static void RunCleanup(PersistenceManager manager, PersistenceManagerSaveException exception, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            //Fix any foreign key conflicts; discard these records
            FixBadForeignKeyErrors(manager, exception, logger, exCoreInfo);

            FixDuplicatePKErrors(manager, exception, logger, exCoreInfo);
        }

        /// <summary>
        /// Only rows whose RowError contains the SQL Server INSERT foreign-key message are removed;
        /// rows with other errors stay with the manager. RemoveFromManager takes each entity out of
        /// the manager's cache so a later save no longer includes it.
        /// </summary>
        public static void FixBadForeignKeyErrors(PersistenceManager manager, PersistenceManagerSaveException exception, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string loggingString = "FixBadForeignKeyErrors Logging";
            // Keyed by full type name; a type with three rejected rows logs "Discarded 3 entities
            // of type ..." once.
            Dictionary<string, int> tableChanges = new Dictionary<string, int>();

            try
            {
                if (exception.SaveResult?.EntitiesWithErrors?.Count > 0)
                {
                    List<Entity> badData =
                        exception.SaveResult.EntitiesWithErrors.Where(w => w.RowError.Contains("The INSERT statement conflicted with the FOREIGN KEY constraint")).ToList();
                    if (badData?.Count > 0)
                    {
                        foreach (Entity badEntity in badData)
                        {
                            PrimaryKey ePK = badEntity.PrimaryKey;
                            string entityType = badEntity.GetType().ToString();
                            if (badEntity.GetType() == typeof(InvStoreQtyAudit))
                            {
                                if (!tableChanges.ContainsKey(entityType))
                                {
                                    tableChanges.Add(entityType, 1);
                                }
                                else
                                {
                                    tableChanges[entityType] = tableChanges[entityType] + 1;
                                }
                                badEntity.RemoveFromManager();
                            }
                            else
                            {
                                if (!tableChanges.ContainsKey(entityType))
                                {
                                    tableChanges.Add(entityType, 1);
                                }
                                else
                                {
                                    tableChanges[entityType] = tableChanges[entityType] + 1;
                                }
                                badEntity.RemoveFromManager();
                            }

                        }
                    }
                    foreach (KeyValuePair<string, int> keyValuePair in tableChanges)
                    {
                        loggingString += $"{Environment.NewLine}Discarded {keyValuePair.Value} entities of type {keyValuePair.Key}";
                    }
                    // The trace is written whenever the save result had any errors, even if none
                    // were foreign-key failures, in which case it holds only the heading text.
                    logger.LogTrace(nameof(PmCleanUpTools), loggingString, exCoreInfo.LoggingLevel);

                }
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
            }
        }
        /// <summary>
        /// Refetch with PreserveChanges reloads each entity from the database while keeping its
        /// pending local values. Entities the merge leaves Unchanged are marked Modified so
        /// SaveChanges writes their local values again. SaveChanges saves every pending change in
        /// the manager, not only this list, and a failure there is logged, not retried or cleaned
        /// up again.
        /// </summary>
        public static void FixDuplicatePKErrors(PersistenceManager manager, List<Entity> entities, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                manager.RefetchEntities<Entity>(entities, MergeStrategy.PreserveChanges);

                foreach (Entity entity in entities)
                {
                    if (entity.RowState == System.Data.DataRowState.Unchanged)
                        entity.SetModified();
                }

                manager.SaveChanges();
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
            }

        }
        public static void FixDuplicatePKErrors(PersistenceManager manager, PersistenceManagerSaveException exception, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // Matches the SQL Server duplicate-key message; an empty match list skips the
                // refetch and save entirely.
                if (exception.SaveResult?.EntitiesWithErrors?.Count > 0)
                {
                    List<Entity> duplicatedPKErrors =
                        exception.SaveResult.EntitiesWithErrors.Where(w => w.RowError.Contains("Cannot insert duplicate key in object")).ToList();
                    if (duplicatedPKErrors?.Count > 0)
                    {
                        FixDuplicatePKErrors(manager, duplicatedPKErrors, logger, exCoreInfo);
                    }
                }
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
            }

        }
    }
}
