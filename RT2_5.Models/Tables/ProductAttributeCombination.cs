using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductAttributeCombinationDataRow : Entity
    {
        protected ProductAttributeCombinationDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class ProductAttributeCombination : ProductAttributeCombinationDataRow
    {
        public ProductAttributeCombination(DataRowBuilder builder) : base(builder) { }
    }
}
