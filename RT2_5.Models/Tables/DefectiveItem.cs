/*
 * Records a defective product report and provides a factory for new reports. The DataRow class
 * pairs each column's static descriptor with a typed property. The static Create method asks the
 * PersistenceManager for a new entity and has it generate the Id. It then fills the row from its
 * arguments, the company code in ExCoreInfo and the current time, and only after that adds the
 * entity to the manager. Any exception on that path is logged through the ILoggingService and
 * becomes a null result, so callers must test for null rather than catch.
 */
using System;
using System.Data;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class DefectiveItemDataRow : Entity
    {
        protected DefectiveItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DefectiveItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(DefectiveItem), "CompanyCode", typeof(long));
        public static readonly EntityColumn ProcessedEntityColumn = new EntityColumn(typeof(DefectiveItem), "Processed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "ProductId", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(DefectiveItem), "InvGroupId", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(DefectiveItem), "Notes", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(DefectiveItem), "CreateDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Processed { get => GetColumnValue<bool>(ProcessedEntityColumn); set => SetColumnValue(ProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
    }

    public sealed partial class DefectiveItem : DefectiveItemDataRow
    {
        public DefectiveItem(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new unprocessed defective item for a product in a store, added to the manager; null (the failure logged) when it cannot be made.</summary>
        public static DefectiveItem Create(PersistenceManager manager, long employeeId, long invGroupId, long productId, string notes, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // The entity is only created here. It is added to the manager as the last step, so
                // a failure in between leaves nothing added.
                var e = manager.CreateEntity<DefectiveItem>();
                manager.GenerateId(e, IdEntityColumn);
                // The company comes from the passed ExCoreInfo, not from an argument, so the
                // caller's context decides it.
                e.CompanyCode = exCoreInfo.CompanyCode;
                e.EmployeeId = employeeId;
                e.InvGroupId = invGroupId;
                e.ProductId = productId;
                e.Notes = notes;
                e.Processed = false;
                // DateTime.Now is local machine time, not UTC.
                e.CreateDate = DateTime.Now;
                e.AddToManager();
                return e;
            }
            catch (Exception ex)
            {
                // The false argument is passed to LogException as given. The exception is not
                // rethrown, so it reaches the caller only through this log and the null return.
                logger.LogException(ex, exCoreInfo, false);
                return null;
            }
        }
    }
}
