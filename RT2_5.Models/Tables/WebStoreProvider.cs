/*
 * Maps a row with an Id, a CompanyCode, a Name and a Selected flag onto the WebStoreProvider
 * entity. Static column descriptors and typed accessors sit in the abstract base, and the sealed
 * subclass forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WebStoreProviderDataRow : Entity
    {
        protected WebStoreProviderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebStoreProvider), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebStoreProvider), "CompanyCode", typeof(long));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(WebStoreProvider), "Name", typeof(string));
        /// <summary>
        /// Selected is set on each row separately. Nothing in this class clears it on other rows
        /// with the same CompanyCode, so more than one row can hold true unless callers prevent it.
        /// </summary>
        public static readonly EntityColumn SelectedEntityColumn = new EntityColumn(typeof(WebStoreProvider), "Selected", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public bool Selected { get => GetColumnValue<bool>(SelectedEntityColumn); set => SetColumnValue(SelectedEntityColumn, value); }
    }

    public sealed partial class WebStoreProvider : WebStoreProviderDataRow
    {
        public WebStoreProvider(DataRowBuilder builder) : base(builder) { }
    }
}
