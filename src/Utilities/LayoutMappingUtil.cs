/*
 * Snapshots the layout settings of each pivot grid field or grid column, keyed by its Name, when
 * constructed, and later writes those saved settings back onto the same or rebuilt fields. The
 * constructors fill a set of per-setting dictionaries once. Each Set method looks a field up by
 * Name and, if an entry exists, restores one setting, while the Check and SetAll methods run
 * several of them in a fixed order. The bold-font methods make header, cell and value fonts bold,
 * and the Check and SetAll methods call them on every field. Switching a pivot grid back to the
 * default data engine goes through SetPivotGridToDefaultData, which resets sort modes before
 * changing the engine.
 */
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EntityServices.Utilities {
    public class LayoutMappingUtil {
        /// <summary>
        /// Each dictionary maps a field or column Name to the value it had when this object was
        /// built; only the first field with a given Name is recorded, because the ContainsKey
        /// checks skip later duplicates.
        /// </summary>
        private Dictionary<string, string> _fieldKeyPairs = new Dictionary<string, string>();
        private Dictionary<string, string> _captionKeyPairs = new Dictionary<string, string>();
        private Dictionary<string, FormatInfo> _cellFormatInfo = new Dictionary<string, FormatInfo>();
        private Dictionary<string, PivotGroupInterval> _groupIntervals = new Dictionary<string, PivotGroupInterval>();
        private Dictionary<string, Font> _fontKeyPairs = new Dictionary<string, Font>();
        private Dictionary<string, HorzAlignment> _alignmentPairs = new Dictionary<string, HorzAlignment>();
        /// <summary>
        /// Holds only non-null bindings, so a field whose binding was null at construction is left
        /// alone by SetPivotGridFieldDataBinding.
        /// </summary>
        private Dictionary<string, DataBindingBase> _dataBindings = new Dictionary<string, DataBindingBase>();
        private Dictionary<string, PivotSummaryType> _summaryType = new Dictionary<string, PivotSummaryType>();
        /// <summary>
        /// Read only by SetAllPivotGridFields, and only when its setAllowedAreas argument is true.
        /// </summary>
        private Dictionary<string, PivotGridAllowedAreas> _allowedAreas = new Dictionary<string, PivotGridAllowedAreas>();

        /// <summary>
        /// Records each field's settings first; when hideCurrentFields is true, the field is hidden
        /// only after its values are saved, so the snapshot keeps the visible layout while the grid
        /// ends up showing none of these fields.
        /// </summary>
        public LayoutMappingUtil(PivotGridControl pivotGrid, bool hideCurrentFields = false) {
            foreach (PivotGridField field in pivotGrid.Fields) {
                // Blank or whitespace FieldName values are not saved, so such fields keep whatever
                // FieldName they have when restored.
                if (!_fieldKeyPairs.ContainsKey(field.Name) && !string.IsNullOrWhiteSpace(field.FieldName))
                {
                    _fieldKeyPairs.Add(field.Name, field.FieldName);
                }
                if (!_dataBindings.ContainsKey(field.Name) && field.DataBinding != null)
                {
                    _dataBindings.Add(field.Name, field.DataBinding);
                }
                if (!_captionKeyPairs.ContainsKey(field.Name)) {
                    _captionKeyPairs.Add(field.Name, field.Caption);
                }
                if (!_cellFormatInfo.ContainsKey(field.Name))
                {
                    // A new FormatInfo receives copies of the type and string, so later edits to
                    // the field's CellFormat do not change the saved format.
                    _cellFormatInfo.Add(field.Name, new FormatInfo { FormatType = field.CellFormat.FormatType, FormatString = field.CellFormat.FormatString });
                }
                if (!_groupIntervals.ContainsKey(field.Name))
                {
                    _groupIntervals.Add(field.Name, field.GroupInterval);
                }
                if (!_fontKeyPairs.ContainsKey(field.Name))
                {
                    _fontKeyPairs.Add(field.Name, field.Appearance.Cell.Font);
                }
              
                if (!_alignmentPairs.ContainsKey(field.Name))
                {
                    _alignmentPairs.Add(field.Name, field.Appearance.Cell.TextOptions.HAlignment);
                }
                if (!_summaryType.ContainsKey(field.Name))
                {
                    _summaryType.Add(field.Name, field.SummaryType);
                }
                if (!_allowedAreas.ContainsKey(field.Name)) _allowedAreas.Add(field.Name, field.AllowedAreas);
                if (hideCurrentFields){ field.Visible = false; }
            } 
        }

        /// <summary>
        /// The grid view snapshot covers only field name, caption, display format and header font;
        /// group intervals, alignments, summary types, bindings and allowed areas stay empty, so
        /// the pivot-only Set methods find no entries for this instance.
        /// </summary>
        public LayoutMappingUtil(GridView gridView) {
            foreach (GridColumn column in gridView.Columns) {
                // Unlike the pivot constructor, an empty FieldName is saved here too.
                if (!_fieldKeyPairs.ContainsKey(column.Name))
                {
                    _fieldKeyPairs.Add(column.Name, column.FieldName);
                }
                if (!_captionKeyPairs.ContainsKey(column.Name))
                {
                    _captionKeyPairs.Add(column.Name, column.Caption);
                }
                if (!_cellFormatInfo.ContainsKey(column.Name))
                {
                    _cellFormatInfo.Add(column.Name, new FormatInfo { FormatType = column.DisplayFormat.FormatType, FormatString = column.DisplayFormat.FormatString });
                }
                if (!_fontKeyPairs.ContainsKey(column.Name))
                {
                    _fontKeyPairs.Add(column.Name, column.AppearanceHeader.Font);
                }         
            }
        }

        public void CheckAllGridColumns(GridView gridView) {
            foreach (GridColumn col in gridView.Columns) {
                CheckGridColumn(col);
            }
        }


        /// <summary>
        /// The field name is restored first because that method writes the Name back, keeping the
        /// key that the caption and format lookups after it depend on.
        /// </summary>
        public void CheckGridColumn(GridColumn field) {
            SetGridColumnFieldName(field);
            SetGridColumnCaption(field);
            SetGridColumnFormatInfo(field);
            SetGridColumnFontBold(field);
        }

        public void SetGridColumnFieldName(GridColumn field) {
            if (_fieldKeyPairs.ContainsKey(field.Name)) {
                // Name is captured before FieldName changes and reassigned afterward, so the
                // column still carries the key it was looked up by. Example: a column named
                // "colQty" saved with FieldName "Qty" but now bound to "Quantity" gets FieldName
                // "Qty" and keeps Name "colQty".
                string originalName = field.Name;
                string fieldName = _fieldKeyPairs[field.Name];
                if (!field.FieldName.Equals(fieldName)) {
                    field.FieldName = fieldName;
                    field.Name = originalName;
                }
            }
        }

        public void SetGridColumnCaption(GridColumn field) {
            if (_captionKeyPairs.ContainsKey(field.Name)) {
                string caption = _captionKeyPairs[field.Name];
                if (!field.Caption.Equals(caption)) {
                    field.Caption = caption;
                }
            }
        }

        public void SetGridColumnFormatInfo(GridColumn field) {
            if (_cellFormatInfo.ContainsKey(field.Name)) {
                FormatInfo cellFormat = _cellFormatInfo[field.Name];
                // When Equals reports a difference, type and string are copied onto the existing
                // DisplayFormat object instead of replacing it.
                if (!field.DisplayFormat.Equals(cellFormat)) {
                    field.DisplayFormat.FormatType = cellFormat.FormatType;
                    field.DisplayFormat.FormatString = cellFormat.FormatString;
                }
            }
        }

        /// <summary>
        /// Builds a bold copy of the current header font rather than of the font saved at
        /// construction, and gives the same Font instance to header and cells; calling it again on
        /// a bold header yields bold again.
        /// </summary>
        public void SetGridColumnFontBold(GridColumn field) {
            Font fieldFont = field.AppearanceHeader.Font;
            Font boldFont = new Font(fieldFont, FontStyle.Bold);
            field.AppearanceHeader.Font = boldFont;
            field.AppearanceCell.Font = boldFont;
        }

        /// <summary>
        /// Restores everything except allowed areas and filters, and puts the binding back whatever
        /// data engine the grid uses.
        /// </summary>
        public void CheckPivotGridField(PivotGridField field) {
            SetPivotGridFieldFieldName(field);
            SetPivotGridFieldDataBinding(field);
            SetPivotGridFieldCaption(field);
            SetPivotGridFieldCellFormatInfo(field);
            SetPivotGridFieldGroupInterval(field);
            SetPivotGridFieldFontBold(field);
            SetPivotGridFieldSummaryType(field);
        }


        /// <summary>
        /// Order matters: FieldName is restored first, and with the Optimized engine the summary
        /// type is forced to Sum before the saved binding is put back. With setSummaryType true the
        /// saved summary type then replaces that Sum; with false every field ends as Sum. Restoring
        /// allowed areas and clearing filters happen only when asked for.
        /// </summary>
        public void SetAllPivotGridFields(PivotGridControl pivotGrid, bool setSummaryType = true, bool setAllowedAreas = false, bool clearFilters = false) {
            foreach (PivotGridField field in pivotGrid.Fields) {
                SetPivotGridFieldFieldName(field);

                if (pivotGrid.OptionsData.DataProcessingEngine == PivotDataProcessingEngine.Optimized) { 
                    field.SummaryType = PivotSummaryType.Sum; 
                    SetPivotGridFieldDataBinding(field);
                }
                SetPivotGridFieldCaption(field);
                SetPivotGridFieldCellFormatInfo(field);
                SetPivotGridFieldGroupInterval(field);
                SetPivotGridFieldFontBold(field);
                if (setSummaryType) {
                    SetPivotGridFieldSummaryType(field);
                } else {
                    field.SummaryType = PivotSummaryType.Sum;
                }
                // Both operands of the non-short-circuit & are evaluated, and the assignment
                // happens only when a saved entry exists and the flag is true.
                if (_allowedAreas.ContainsKey(field.Name) & setAllowedAreas) field.AllowedAreas = _allowedAreas[field.Name];
                if (clearFilters) {
                    // Clears the field's filter values whether or not a snapshot entry exists for
                    // it.
                    field.FilterValues.Clear();
                }
            }
        }

        /// <summary>
        /// Switches engines only when the grid is not already on Default; otherwise it does a full
        /// restore with summary types and without allowed areas or filter clearing.
        /// </summary>
        public void SetPivotGridToDefaultData(PivotGridControl pivotGrid, bool useNaturalSort) {
            if (pivotGrid.OptionsData.DataProcessingEngine != PivotDataProcessingEngine.Default) {
                // Every field's sort mode is reset to Default before the engine itself is changed.
                foreach (PivotGridField field in pivotGrid.Fields) {
                    field.SortMode = PivotSortMode.Default;
                }
                pivotGrid.OptionsData.DataProcessingEngine = PivotDataProcessingEngine.Default;
                foreach (PivotGridField field in pivotGrid.Fields) {
                    // Summary types are not restored on this path, unlike SetAllPivotGridFields.
                    SetPivotGridFieldFieldName(field);
                    SetPivotGridFieldCaption(field);
                    SetPivotGridFieldCellFormatInfo(field);
                    SetPivotGridFieldGroupInterval(field);
                    SetPivotGridFieldFontBold(field);
                    // When the saved binding was a column binding, its ColumnName overrides the
                    // FieldName restored a few lines above, so the field takes the source column
                    // name as its FieldName.
                    if (_dataBindings.ContainsKey(field.Name)) {
                        var dataBinding = _dataBindings[field.Name];

                        if (dataBinding is DataSourceColumnBinding columnBinding) {
                            field.FieldName = columnBinding.ColumnName;
                        }
                    }

                    // A field whose FieldName begins with "Sku" switches to Custom sort mode only
                    // when useNaturalSort is true; other fields keep the Default mode set above.
                    if (field.FieldName.StartsWith("Sku") & useNaturalSort) {
                        field.SortMode = PivotSortMode.Custom;
                    }
                }
            }
            else {
                // The grid is already on the Default engine, so only the regular restore runs,
                // with its default arguments.
                SetAllPivotGridFields(pivotGrid);
            }
        }

        /// <summary>
        /// Same restore as for grid columns: Name is saved and put back after FieldName changes, so
        /// the lookups that follow in the same pass still match.
        /// </summary>
        public void SetPivotGridFieldFieldName(PivotGridField field) {
            if (_fieldKeyPairs.ContainsKey(field.Name)) {
                string originalName = field.Name;
                string fieldName = _fieldKeyPairs[field.Name];
                if (!field.FieldName.Equals(fieldName)) {
                    field.FieldName = fieldName;
                    field.Name = originalName;
                }
            }
        }

        public void SetPivotGridFieldDataBinding(PivotGridField field) {
            if (_dataBindings.ContainsKey(field.Name)) {
                DataBindingBase dataBinding = _dataBindings[field.Name];
                // Calls Equals on the saved binding, which is never null, so a field that now has
                // no binding gets the saved one back.
                if (!dataBinding.Equals(field.DataBinding)) {
                    field.DataBinding = dataBinding;
                }
            }
        }

        public void SetPivotGridFieldSummaryType(PivotGridField field) {
            if (_summaryType.ContainsKey(field.Name)) {
                PivotSummaryType summaryType = _summaryType[field.Name];
                // The enum values are compared, so the assignment happens only when the current
                // type differs from the saved one.
                if (!field.SummaryType.Equals(summaryType)) {
                    field.SummaryType = summaryType;
                }
            }
        }

        public void SetPivotGridFieldCaption(PivotGridField field) {
            if (_captionKeyPairs.ContainsKey(field.Name)) {
                string caption = _captionKeyPairs[field.Name];
                if (!field.Caption.Equals(caption)) {
                    field.Caption = caption;
                }
            }
        }

        public void SetPivotGridFieldCellFormatInfo(PivotGridField field) {
            if (_cellFormatInfo.ContainsKey(field.Name)) {
                FormatInfo cellFormat = _cellFormatInfo[field.Name];
                // Type and string are copied into the existing CellFormat when Equals reports a
                // difference.
                if (!field.CellFormat.Equals(cellFormat)) {
                    field.CellFormat.FormatType = cellFormat.FormatType;
                    field.CellFormat.FormatString = cellFormat.FormatString;
                }
            }
        }

        public void SetPivotGridFieldGroupInterval(PivotGridField field) {
            if (_groupIntervals.ContainsKey(field.Name)) {
                PivotGroupInterval interval = _groupIntervals[field.Name];
                // A field whose interval already matches is left untouched.
                if (!field.GroupInterval.Equals(interval)) {
                    field.GroupInterval = interval;
                }
            }
        }

        /// <summary>
        /// Only bolds fonts and restores alignments; no other saved setting is applied.
        /// </summary>
        public void SetAllPivotGridFieldsFontBold(PivotGridControl pivotGrid) {
            foreach (PivotGridField field in pivotGrid.Fields) {
                SetPivotGridFieldFontBold(field);
            }
        }

        /// <summary>
        /// Derives bold from the current header font and shares that one instance across the header
        /// and six cell and value appearances. Alignment goes only to the six cell and value
        /// appearances, not the header, and only for fields in a pivot snapshot.
        /// </summary>
        public void SetPivotGridFieldFontBold(PivotGridField field) {
            Font fieldFont = field.Appearance.Header.Font;
            Font boldFont = new Font(fieldFont, FontStyle.Bold);
            field.Appearance.Header.Font = boldFont;
            field.Appearance.Cell.Font = boldFont;
            field.Appearance.CellGrandTotal.Font = boldFont;
            field.Appearance.CellTotal.Font = boldFont;
            field.Appearance.Value.Font = boldFont;
            field.Appearance.ValueGrandTotal.Font = boldFont;
            field.Appearance.ValueTotal.Font = boldFont;
            if (_alignmentPairs.ContainsKey(field.Name))
            {
                // The saved value is the cell alignment from construction, copied here to totals
                // and values as well.
                HorzAlignment Alignment = _alignmentPairs[field.Name];
                field.Appearance.Cell.TextOptions.HAlignment = Alignment;
                field.Appearance.CellGrandTotal.TextOptions.HAlignment = Alignment;
                field.Appearance.CellTotal.TextOptions.HAlignment = Alignment;
                field.Appearance.Value.TextOptions.HAlignment = Alignment;
                field.Appearance.ValueGrandTotal.TextOptions.HAlignment = Alignment;
                field.Appearance.ValueTotal.TextOptions.HAlignment = Alignment;
            }


        }
    }

}
