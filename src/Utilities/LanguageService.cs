/*
 * Loads UI label definitions for one language from data.json in the Languages folder for that
 * language code under the current working directory, and deserializes them with Json.NET into a
 * list of Form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    public static class LanguageService
    {
        public static List<Form> GetLanguageLabels(string languageCode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var result = new List<Form>();

                var dir = Path.Combine(Environment.CurrentDirectory, "Languages", languageCode);
                // The return values differ by case. A missing directory gives an empty list, while
                // a missing file, a blank file or any exception gives null, so callers must handle
                // both.
                if (Directory.Exists(dir))
                {
                    var file = Path.Combine(dir,"data.json");

                    if (File.Exists(file))
                    {
                        var fileData = File.ReadAllText(file);
                        if (string.IsNullOrWhiteSpace(fileData)) return null;

                        var json = JsonConvert.DeserializeObject<List<Form>>(fileData);
                        // A file containing only JSON null deserializes to null and leaves the
                        // list empty.
                        if (json != null) result.AddRange(json);
                    }
                    else
                    {
                        return null;
                    }
                }
                
                return result;
            }
            catch(Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return null;
            }
        }
    }
}
