/*
 * Supplies Add and Subtract as FilterTypeBase choices built with its OperatorEnum constructor, so
 * Id and Name depend on that constructor rather than on this class.
 */
using System.Collections.Generic;
using EntityServices.Enums;
using RT2_5.Models;

namespace EntityServices.Filtering.Services
{
    public class OperatorService
    {
        private static FilterTypeBase _add;
        private static FilterTypeBase _subtract;

        public OperatorService()
        {
            _add = new FilterTypeBase(OperatorEnum.Add);
            _subtract = new FilterTypeBase(OperatorEnum.Subtract);
        }

        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _add,
                _subtract
            };
        }
    }
}
