/*
 * Supplies the SMS provider choices Disabled, Twilio and Sakari, each built from its
 * SmsProviderEnum value with the FilterTypeBase enum constructor. GetTypes returns them in that
 * order in a fresh list.
 */
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class SmsProviderService
    {
        private static FilterTypeBase _disabled;
        private static FilterTypeBase _twilio;
        private static FilterTypeBase _sakari;

        public SmsProviderService()
        {
            _disabled = new FilterTypeBase(SmsProviderEnum.Disabled);
            _twilio = new FilterTypeBase(SmsProviderEnum.Twilio);
            _sakari = new FilterTypeBase(SmsProviderEnum.Sakari);
        }

        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _disabled,
                _twilio,
                _sakari
            };
        }
    }
}
