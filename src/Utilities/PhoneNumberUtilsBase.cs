using PhoneNumbers;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Sauce: https://github.com/twcclegg/libphonenumber-csharp
    /// </summary>
    public static class PhoneNumberUtilsBase
    {
        /// <summary>
        /// Shared by every caller for the life of the process and never cleared. It is keyed by the
        /// raw input alone, so a later call with another defaultRegion gets the result stored under
        /// the first region.
        /// </summary>
        private static Dictionary<string, string> _formattedNumbers = new Dictionary<string, string>();
        /// <summary>
        /// Returns the input unchanged when it is blank or parses as an invalid number. A parse
        /// failure throws out of this overload.
        /// </summary>
        private static string Format(string input, string defaultRegion, PhoneNumberFormat format)
        {
            var originalInput = input;
            if (!string.IsNullOrWhiteSpace(input))
            {
                var phoneUtils = PhoneNumberUtil.GetInstance();
                // defaultRegion only applies when the input has no leading + and country code.
                var phoneNumber = phoneUtils.Parse(input, defaultRegion);

                if (phoneNumber is not null)
                {
                    // Parsing accepts numbers of impossible length or range, so only numbers that
                    // pass validation are reformatted.
                    if (phoneUtils.IsValidNumber(phoneNumber))
                    {
                        var output = phoneUtils.Format(phoneNumber, format);
                        return output;
                    }
                }
            }

            return originalInput;
        }

        /// <summary>
        /// Formats the number, logging any exception and returning the input unchanged
        /// </summary>
        /// <param name="input"></param>
        /// <param name="defaultRegion"></param>
        /// <param name="format"></param>
        /// <param name="logger"></param>
        /// <param name="exCoreInfo"></param>
        /// <returns></returns>
        private static string Format(string input, string defaultRegion, PhoneNumberFormat format, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var originalInput = input;
            try
            {
                // Any exception is logged, and the caller gets the original text back instead.
                return Format(input, defaultRegion, format);
            }
            catch (Exception ex)
            {

                logger.LogInfo($"Exception At: PhoneNumberUtils.Format({input},{defaultRegion}, {format})", exCoreInfo.LoggingLevel);
                logger.LogException(ex, exCoreInfo);
            }

            return originalInput;
        }

        /// <summary>
        /// e.g. (212) 555-0123 -> +12125550123
        /// </summary>
        /// <remarks>
        /// Formats a phone number in a way that can be dialled from other countries via the E,164 format.
        /// (212) 555-0123 -> +12125550123
        /// </remarks>
        /// <param name="input">e.g. (212) 555-0123 or 2125550123</param>
        /// <param name="defaultRegion"></param>
        /// <returns>string e.g. +12125550123</returns>
        public static string FormatInternational(string input, string defaultRegion = "US")
        {
            // Has no catch, so unparseable input throws to the caller.
            return Format(input, defaultRegion, PhoneNumberFormat.E164);
        }

        /// <summary>
        /// e.g. (212) 555-0123 -> +12125550123
        /// </summary>
        /// <remarks>
        /// Formats a phone number in a way that can be dialled from other countries via the E,164 format.
        /// (212) 555-0123 -> +12125550123
        /// </remarks>
        /// <param name="input">e.g. (212) 555-0123 or 2125550123</param>
        /// <param name="logger">e.g. Your exception logger. Its required for the case that it fails.</param>
        /// <param name="exCoreInfo">e.g. Your exCoreInfo</param>
        /// <param name="defaultRegion"></param>
        /// <example>
        /// PhoneNumberUtils.FormatInternational("s292a287s2a23982a2a3982m82899f998a", logger, exCoreInfo)
        /// </example>
        /// <returns>string e.g. +12125550123</returns>
        public static string FormatInternational(string input, ILoggingService logger, ExCoreInfo exCoreInfo, string defaultRegion = "US")
        {
            return Format(input, defaultRegion, PhoneNumberFormat.E164, logger, exCoreInfo);
        }

        /// <summary>
        /// e.g. (212) 555-0123
        /// </summary>
        /// <remarks>
        /// Formats a phone number in the national format for display when dialing within that country of origin.
        /// (212) 555-0123
        /// </remarks>
        /// <param name="input">e.g. E164 +12125550123</param>
        /// <param name="defaultRegion"></param>
        /// <returns>e.g. (212) 555-0123</returns>
        public static string FormatNational(string input, string defaultRegion = "US")
        {
            // Checked before the cache because a null dictionary key would throw.
            if (input == null)
            {
                return null;
            }

            /*
             During sync by package there are 400 items out of 9100 with phone numbers
            it would be a huge waste to format a number 30+ times when if ( condition )
            can check one time and if that number was already formatted return early

            The main thing thats downloaded is jobPhysicalAdd which is a lot of elements
            to loop over so the check is required
             */
            if (_formattedNumbers.ContainsKey(input))
            {
                // Cached results include inputs that were returned unchanged as invalid, so those
                // are not parsed again.
                return _formattedNumbers[input];
            }

            // If this throws, nothing is cached and the exception reaches the caller.
            var output = Format(input, defaultRegion, PhoneNumberFormat.NATIONAL);

            // Add throws on a duplicate key, so it is guarded.
            if (!_formattedNumbers.ContainsKey(input))
            {
                _formattedNumbers.Add(input, output);
            }

            return output;
        }

        /// <summary>
        /// e.g. (212) 555-0123
        /// </summary>
        /// <remarks>
        /// Formats a phone number in the national format for display when dialing within that country of origin.
        /// (212) 555-0123
        /// </remarks>
        /// <param name="input">e.g. E164 +12125550123</param>
        /// <param name="logger">e.g. Your exception logger. Its required for the case that it fails.</param>
        /// <param name="exCoreInfo">e.g. Your exCoreInfo</param>
        /// <param name="defaultRegion"></param>
        /// <returns>e.g. (212) 555-0123</returns>
        public static string FormatNational(string input, ILoggingService logger, ExCoreInfo exCoreInfo, string defaultRegion = "US")
        {
            // Bypasses the cache, so every call parses again.
            return Format(input, defaultRegion, PhoneNumberFormat.NATIONAL, logger, exCoreInfo);
        }
    }
}
