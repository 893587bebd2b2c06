/*
 * Stores and restores the on-screen arrangement of data grids and pivot grids as Layout rows in
 * the database, and keeps the column menus, print settings and hidden cost fields in step with
 * each user's rights. Each load or save first builds a query with BuildLayoutQuery, which chooses
 * the rows for a company, a control and one scope level: one employee, an inventory group, a
 * workstation, or shared rows. A stored layout holds either XML written by the control itself or a
 * JSON list of field settings built here. Loading reads the XML first when it is present, so the
 * JSON save paths blank the XML. Some loaders then clear filters and hide cost columns, and the
 * Load/Save wrappers log any exception and do not rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.LookAndFeel.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Models;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities {
    /// <summary>
    /// Holds only static helpers; the state they touch is the grid passed in and the
    /// PersistenceManager, which collects the Layout entities until SaveChanges writes them.
    /// </summary>
    public static class LayoutsManager {
        /// <summary>
        /// Company code and control name always narrow the query, and the level sets the three
        /// scope columns. Level 0 matches the employee's own row. Level 2 matches the inventory
        /// group and level 3 the workstation, and both need a null employee. Any other level needs
        /// all three columns null, so it finds shared rows only. For example, level 2 gives
        /// EmployeeId IS NULL, InvGroupId = exCoreInfo.InvGroupId and WorkstationId IS NULL.
        /// </summary>
        public static RdbQuery BuildLayoutQuery(string controlTag, int customLayoutLevel, ExCoreInfo exCoreInfo, string layoutName = "") {
            var query = new RdbQuery(typeof(Layout));

            query.AddClause(LayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
            query.AddClause(LayoutDataRow.ControlNameEntityColumn, EntityQueryOp.EQ, controlTag);

            // Every level except 0 forces EmployeeId to be null, so a personal row is never
            // returned for a group, workstation or shared lookup.
            if (customLayoutLevel == 0) { query.AddClause(LayoutDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, exCoreInfo.EmployeeId); }
            else { query.AddClause(LayoutDataRow.EmployeeIdEntityColumn, EntityQueryOp.IsNull); }
            if (customLayoutLevel == 2) { query.AddClause(LayoutDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, exCoreInfo.InvGroupId); }
            else { query.AddClause(LayoutDataRow.InvGroupIdEntityColumn, EntityQueryOp.IsNull); }
            if (customLayoutLevel == 3) { query.AddClause(LayoutDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, exCoreInfo.WorkstationId); }
            else { query.AddClause(LayoutDataRow.WorkstationIdEntityColumn, EntityQueryOp.IsNull); }
            // The name clause is added only when a non-blank name is given; the save paths use it
            // to find a duplicate name before creating a layout.
            if(!string.IsNullOrWhiteSpace(layoutName)) { query.AddClause(LayoutDataRow.LayoutNameEntityColumn, EntityQueryOp.EQ, layoutName); }
           
            // Callers take FirstOrDefault, so newest-modified first means the most recently
            // changed matching row wins when several share a scope.
            query.AddOrderBy(LayoutDataRow.ModifyDateEntityColumn, System.ComponentModel.ListSortDirection.Descending);

            return query;
        }

        /// <summary>
        /// Converts a stored XML layout into indented JSON by way of the field list that
        /// ConvertXmlToObject builds, so it gives the same shape as the JSON save paths.
        /// </summary>
        public static string ConvertXmlToJson(string xmlString, ILoggingService logger, string loggingLevel) {
            var jsonResult = string.Empty;

            try {
                // ConvertXmlToObject catches its own errors, so bad XML here gives the JSON of an
                // empty or partial list rather than an exception.
                var obj = ConvertXmlToObject(xmlString, logger, loggingLevel, true);

                var serializer = new JsonSerializer();
                jsonResult = JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception ex) { logger.LogException(ex, "", loggingLevel: loggingLevel); }

            // Stays empty only when serialization itself throws; the exception is logged and not
            // rethrown.
            return jsonResult;
        }

        /// <summary>
        /// Reads two property groups from the root's children. Entries under "Fields" carry Name,
        /// Area, AreaIndex, Width, Visible and SortOrder. Entries under "Columns" carry Name,
        /// VisibleIndex (kept in AreaIndex), Width and Visible, with no area and no sort. Both
        /// groups go into one list, Fields entries first. visibleDefault is the Visible value for
        /// an entry that has no Visible property. On any exception the list built so far is
        /// returned and the error is logged.
        /// </summary>
        public static LayoutFieldInfoList ConvertXmlToObject(string xmlString, ILoggingService logger, string loggingLevel, bool visibleDefault = true) {
            var result = new LayoutFieldInfoList();

            try {
                XmlDocument xmlLayout = new XmlDocument();
                xmlLayout.LoadXml(xmlString);

                XmlNode columns = null;
                XmlNode summaryColumns = null;
                // Only the children of the document's root element are searched for the Fields and
                // Columns property nodes.
                var mainNode = xmlLayout.DocumentElement;
                if (mainNode != null) {
                    var nodeList = mainNode.ChildNodes;
                    if (nodeList != null && nodeList.Count > 0) {
                        foreach (XmlNode node in nodeList) {
                            // A root child is used only if it has a name attribute of exactly
                            // "Fields" or "Columns". If a name repeats, the later node replaces
                            // the earlier one.
                            if (node.Attributes?.Count > 0) {
                                var nameVal = node.Attributes["name"]?.Value;
                                if (nameVal == "Fields") { columns = node; }
                                else if (nameVal == "Columns") { summaryColumns = node; }
                            }
                        }
                    }
                }

                if (columns != null) {
                    var nodeList = columns.ChildNodes;
                    if (nodeList != null && nodeList.Count > 0) {
                        foreach (XmlNode node in nodeList) {
                            // Every entry starts from these defaults, so a property that is
                            // missing or fails to parse keeps 0, an empty string or
                            // visibleDefault.
                            LayoutFieldInfo fieldInfo = new LayoutFieldInfo() { Name = string.Empty, Area = string.Empty, AreaIndex = 0, Width = 0, Visible = visibleDefault };

                            foreach (XmlNode subNode in node.ChildNodes) {
                                var subNodeAttributeValue = subNode.Attributes["name"]?.Value;
                                switch (subNodeAttributeValue) {
                                    case "Name":
                                        fieldInfo.Name = subNode.InnerText;
                                        break;
                                    case "Area":
                                        fieldInfo.Area = subNode.InnerText;
                                        break;
                                    case "AreaIndex":
                                        var areaIndexVal = subNode.InnerText;
                                        // TryParse leaves the default 0 in place when the text is
                                        // not an integer, rather than failing the whole layout.
                                        if (int.TryParse(areaIndexVal, out int areaIndex)) {
                                            fieldInfo.AreaIndex = areaIndex;
                                        }
                                        break;
                                    case "Width":
                                        var widthVal = subNode.InnerText;
                                        if (int.TryParse(widthVal, out int width)) {
                                            fieldInfo.Width = width;
                                        }
                                        break;
                                    case "Visible":
                                        var visibleVal = subNode.InnerText;
                                        if (bool.TryParse(visibleVal, out bool visible)) {
                                            fieldInfo.Visible = visible;
                                        }
                                        break;
                                    case "SortOrder":
                                        var sortVal = subNode.InnerText;
                                        // Only the exact text "Descending" gives false; any other
                                        // text, such as "Ascending" or an empty value, gives true.
                                        // When there is no SortOrder node, SortAscending stays at
                                        // its initial value.
                                        fieldInfo.SortAscending = sortVal == "Descending" ? false : true;
                                        break;
                                }
                            }

                            // An entry without a usable Name is dropped, because the loaders find
                            // the column or field by that name.
                            if (!string.IsNullOrWhiteSpace(fieldInfo.Name)) { result.LayoutFieldInfo.Add(fieldInfo); }
                        }
                    }
                }

                // Grid layouts keep their columns here, and VisibleIndex fills AreaIndex so both
                // groups sort and apply the same way.
                if (summaryColumns != null) {
                    var nodeList = summaryColumns.ChildNodes;
                    if (nodeList != null && nodeList.Count > 0) {
                        foreach (XmlNode node in nodeList) {
                            LayoutFieldInfo fieldInfo = new LayoutFieldInfo() { Name = string.Empty, Area = string.Empty, AreaIndex = 0, Width = 0, Visible = visibleDefault };

                            foreach (XmlNode subNode in node.ChildNodes) {
                                var subNodeAttributeValue = subNode.Attributes["name"]?.Value;
                                switch (subNodeAttributeValue) {
                                    case "Name":
                                        fieldInfo.Name = subNode.InnerText;
                                        break;
                                    // A column that is hidden in the grid usually saves a
                                    // VisibleIndex of -1; that value is kept and sorts ahead of
                                    // the visible entries when loaded.
                                    case "VisibleIndex":
                                        var areaIndexVal = subNode.InnerText;
                                        if (int.TryParse(areaIndexVal, out int areaIndex)) {
                                            fieldInfo.AreaIndex = areaIndex;
                                        }
                                        break;
                                    case "Width":
                                        var widthVal = subNode.InnerText;
                                        if (int.TryParse(widthVal, out int width)) {
                                            fieldInfo.Width = width;
                                        }
                                        break;
                                    case "Visible":
                                        var visibleVal = subNode.InnerText;
                                        if (bool.TryParse(visibleVal, out bool visible)) {
                                            fieldInfo.Visible = visible;
                                        }
                                        break;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(fieldInfo.Name)) { result.LayoutFieldInfo.Add(fieldInfo); }
                        }
                    }
                }
            }
            catch (Exception ex) { logger.LogException(ex, "", loggingLevel: loggingLevel); }

            return result;
        }

        /// <summary>
        /// Writes the string into a new MemoryStream with a StreamWriter using its default UTF-8
        /// encoding, and rewinds the stream to position 0 so a layout restore reads from the start.
        /// </summary>
        public static Stream GenerateStreamFromString(string s, ILoggingService logger, string loggingLevel) {
            try {
                var stream = new MemoryStream();
                // The writer is not disposed, because disposing a StreamWriter also closes the
                // stream it returns.
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(s);
                writer.Flush();
                stream.Position = 0;
                return stream;
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); return null; }
        }

        /// <summary>
        /// Turns column moving, hiding, quick-hide and grouping on or off together for the grid's
        /// current columns. Columns added later are not affected.
        /// </summary>
        public static void SetLayoutModifyable(GridView gridView, bool editGridLayouts) {
            gridView.OptionsCustomization.AllowQuickHideColumns = editGridLayouts;
            foreach (GridColumn column in gridView.Columns) {
                column.OptionsColumn.AllowMove = editGridLayouts;
                column.OptionsColumn.AllowShowHide = editGridLayouts;
                column.OptionsColumn.AllowGroup = editGridLayouts ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            }

            // The handler is always removed first, so repeated calls never attach it twice, and
            // turning editing on leaves it detached.
            gridView.PopupMenuShowing -= GridView_PopupMenuShowing;
            if(!editGridLayouts) {
                gridView.PopupMenuShowing += GridView_PopupMenuShowing;
            }
        }

        /// <summary>
        /// Runs only for column header menus, and strips the items that would change sorting,
        /// grouping or width while layouts are locked.
        /// </summary>
        public static void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
            if(e.MenuType == GridMenuType.Column) {
                // Cast to ViewMenu so the built-in items can be removed by their GridStringId.
                var menu = (ViewMenu)e.Menu;
                menu.Remove(GridStringId.MenuColumnClearSorting);
                menu.Remove(GridStringId.MenuColumnGroup);
                var subMenu = e.Menu;
                foreach(DXMenuItem menuItem in subMenu.Items) {
                    // Items are matched by a case-sensitive search in the caption text, so a
                    // differently worded caption would stay visible.
                    if(menuItem.Caption.Contains("Fit")) {
                        menuItem.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Header menus of the pivot grid lose the item tagged "OrderMenuID" and every item whose
        /// caption contains "Fit", "Order" or "Field List", so a locked layout cannot be re-sorted,
        /// resized or rearranged from the menu.
        /// </summary>
        public static void PivotGrid_PopupMenuShowing(object sender, DevExpress.XtraPivotGrid.PopupMenuShowingEventArgs e) {
            if(e.MenuType == PivotGridMenuType.Header) {
                var orderItem = e.Menu.Items.Where(it => it.Tag?.ToString() == "OrderMenuID").FirstOrDefault();
                if(orderItem != null) { orderItem.Visible = false; }

                var subMenu = e.Menu;
                foreach (DXMenuItem menuItem in subMenu.Items) {
                    if(menuItem.Caption.Contains("Fit")) {
                        menuItem.Visible = false;
                    }
                    if(menuItem.Caption.Contains("Order")) {
                        menuItem.Visible = false;
                    }
                    if(menuItem.Caption.Contains("Field List")) {
                        menuItem.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the current employee's personal XML layout into any ColumnView, using level 0 and
        /// the view's Tag as the control name. It returns early when there is no employee. Any
        /// exception, including one from a null Tag, is logged and skips the cost hiding that
        /// follows.
        /// </summary>
        public static void LoadCustomLayout(PersistenceManager manager, ColumnView columnView, bool canSeeCost, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            try {
                // With no employee there is nothing to look up, and the cost columns are left as
                // they are.
                if(exCoreInfo.Employee == null || exCoreInfo.Employee.IsNullEntity) { return; }
                using(var svc = new EntityServices.Services.LayoutService()) {
                    var query = BuildLayoutQuery(columnView.Tag.ToString(), 0, exCoreInfo);

                    var layout = svc.ToEntityList(manager, loggingService, query, queryStrategy, exCoreInfo.LoggingLevel).FirstOrDefault();
                    if(layout != null && !layout.IsNullEntity && !string.IsNullOrWhiteSpace(layout.LayoutXML)) {
                        var stream = GenerateStreamFromString(layout.LayoutXML, loggingService, exCoreInfo.LoggingLevel);
                        if(stream != null) {
                            // Restores the whole saved XML. Column filters are then cleared so a
                            // filter that was active when the layout was saved does not apply on
                            // reopen.
                            columnView.RestoreLayoutFromStream(stream);
                            columnView.ClearColumnsFilter();
                        }
                    }
                }

                // This step runs after the restore, so a saved layout cannot make a cost column
                // visible again. Any column whose FieldName contains "Cost" (case-sensitive) is
                // hidden and can't be shown from the customization form or the expression editor.
                if(!canSeeCost) {
                    foreach(GridColumn column in columnView.Columns) {
                        if(column.FieldName.Contains("Cost")) {
                            column.Visible = false;
                            column.OptionsColumn.ShowInCustomizationForm = false;
                            column.OptionsColumn.ShowInExpressionEditor = false;
                            column.OptionsColumn.AllowShowHide = false;
                        }
                    }
                }
            } catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }
        }

        /// <summary>
        /// Saves the view's complete XML layout as the employee's personal (level 0) row. It
        /// updates the newest matching row, or creates one when none exists and the employee id is
        /// positive. layoutName is used only when a new row is created.
        /// </summary>
        public static void SaveCustomLayout(PersistenceManager manager, ColumnView columnView, string layoutName, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            try {
                if(exCoreInfo.Employee == null || exCoreInfo.Employee.IsNullEntity) { return; }
                var entitiesToSave = new EntityList<Entity>();

                var stream = new System.IO.MemoryStream();
                // The view writes its XML into the memory stream, and the stream is rewound so the
                // reader returns the whole document.
                columnView.SaveLayoutToStream(stream);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader sr = new StreamReader(stream);
                string myStr = sr.ReadToEnd();

                using(var svc = new EntityServices.Services.LayoutService()) {
                    var tag = columnView.Tag.ToString();
                    var query = BuildLayoutQuery(columnView.Tag.ToString(), 0, exCoreInfo);

                    var layout = svc.ToEntityList(manager, loggingService, query, queryStrategy, exCoreInfo.LoggingLevel)?.FirstOrDefault();
                    if(layout != null && !layout.IsNullEntity) {
                        layout.LayoutXML = myStr;

                        // If assigning the XML leaves the row Unchanged, nothing is queued, so
                        // SaveChanges runs only when there is something to write.
                        if(layout.RowState != DataRowState.Unchanged) {
                            entitiesToSave.Add(layout);
                        }
                    } else {
                        // No row is created without a positive employee id, because level 0 rows
                        // are keyed by employee.
                        if(exCoreInfo.EmployeeId > 0) {
                            layout = Layout.Create(manager, exCoreInfo.CompanyCode, tag, layoutName, myStr, true, exCoreInfo.EmployeeId);
                            entitiesToSave.Add(layout);
                        }
                    }
                }

                // Only the entities collected in this call are passed to SaveChanges.
                if(entitiesToSave.Count > 0) {
                    var saveResult = manager.SaveChanges(entitiesToSave);
                }

            } catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }
        }

        /// <summary>
        /// Reads the scope level from CustomLayoutLevel. LoadSalesScreenLayout is the same except
        /// that it uses CartLayoutLevel. The loaded Layout is returned, or null when none is found
        /// or an error occurs.
        /// </summary>
        public static Layout LoadCustomLayout(PersistenceManager manager, GridView gridView, bool canSeeCost, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            Layout result = null;
            try {
                int customLayoutLevel = exCoreInfo.CustomLayoutLevel;
                result = LoadCustomLayout_base(manager, gridView, canSeeCost, customLayoutLevel, queryStrategy, loggingService, exCoreInfo);
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }

            return result;
        }

        public static Layout LoadSalesScreenLayout(PersistenceManager manager, GridView gridView, bool canSeeCost, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            Layout result = null;
            try {
                int customLayoutLevel = exCoreInfo.CartLayoutLevel;
                result = LoadCustomLayout_base(manager, gridView, canSeeCost, customLayoutLevel, queryStrategy, loggingService, exCoreInfo);
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }

            return result;
        }

        /// <summary>
        /// Finds the newest layout at the given level and applies it with LoadLayout. It then
        /// clears every filter and keeps the grid's own group summaries. Columns whose FieldName
        /// contains "Cost" or "Margin" are hidden when canSeeCost is false, whether or not a layout
        /// was found.
        /// </summary>
        private static Layout LoadCustomLayout_base(PersistenceManager manager, GridView gridView, bool canSeeCost, int customLayoutLevel, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            Layout result = null;
            try {
                using(var svc = new EntityServices.Services.LayoutService()) {
                    //hack summary items were moving into column chains when filtering
                    var groupSummaries = gridView.GroupSummary?.ToList() ?? new List<GridSummaryItem>();
                    // The control name is the grid's Tag, or its Name when the Tag is blank; the
                    // save path resolves it the same way so the two find the same row.
                    var tag = gridView.Tag?.ToString();
                    if(string.IsNullOrWhiteSpace(tag)) { tag = gridView.Name.ToString(); }
                    var query = BuildLayoutQuery(tag, customLayoutLevel, exCoreInfo);

                    result = svc.ToEntityList(manager, loggingService, query, queryStrategy, exCoreInfo.LoggingLevel).FirstOrDefault();
                    if(result != null && !result.IsNullEntity) {
                        LoadLayout(gridView, result, loggingService, exCoreInfo);

                        // The column filters, the find panel text and each column's own filter are
                        // all cleared after loading, so the grid opens unfiltered whatever the
                        // layout or earlier code set.
                        gridView.ClearColumnsFilter();
                        gridView.ClearFindFilter();
                        // The group summaries captured before loading are put back in their
                        // original order.
                        gridView.GroupSummary.Clear();
                        gridView.GroupSummary.AddRange(groupSummaries.ToArray());

                        //reset preformatted filter condition
                        //happens when summary slip weights filter applied to view inventory gridview
                        foreach(GridColumn column in gridView.Columns) {
                            column.ClearFilter();
                        }
                    }
                }

                // Runs even when no layout was found, so cost and margin columns stay hidden for
                // users without cost rights.
                if(!canSeeCost) {
                    foreach(GridColumn column in gridView.Columns) {
                        if(column.FieldName.Contains("Cost") || column.FieldName.Contains("Margin")) {
                            column.Visible = false;
                            column.OptionsColumn.ShowInCustomizationForm = false;
                            column.OptionsColumn.ShowInExpressionEditor = false;
                            column.OptionsColumn.AllowShowHide = false;
                        }
                    }
                }
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }

            return result;
        }

        /// <summary>
        /// Saves at the level in CustomLayoutLevel. SaveSalesScreenLayout saves at CartLayoutLevel.
        /// Both log any exception from the shared save.
        /// </summary>
        public static void SaveCustomLayout(PersistenceManager manager, GridView gridView, string layoutName, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            try {
                int customLayoutLevel = exCoreInfo.CustomLayoutLevel;
                SaveCustomLayout_base(manager, gridView, layoutName, customLayoutLevel, queryStrategy, loggingService, exCoreInfo);
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }
        }

        public static void SaveSalesScreenLayout(PersistenceManager manager, GridView gridView, string layoutName, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            try {
                int customLayoutLevel = exCoreInfo.CartLayoutLevel;
                SaveCustomLayout_base(manager, gridView, layoutName, customLayoutLevel, queryStrategy, loggingService, exCoreInfo);
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }
        }

        /// <summary>
        /// Stores the grid's columns as a JSON field list and blanks the XML, so LoadLayout reads
        /// the JSON. It has no try/catch of its own and relies on the public wrappers to log
        /// failures.
        /// </summary>
        private static void SaveCustomLayout_base(PersistenceManager manager, GridView gridView, string layoutName, int customLayoutLevel, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            var fields = new LayoutFieldInfoList();
            foreach(GridColumn column in gridView.Columns) {
                LayoutFieldInfo field = new LayoutFieldInfo {
                    Name = column.Name,
                    Area = string.Empty,
                    AreaIndex = column.VisibleIndex,
                    Width = column.Width,
                    Visible = column.Visible
                };

                // SortAscending is set only for sorted columns. It stays null otherwise, and the
                // JSON loader reads null as "no sort".
                if(column.SortOrder != DevExpress.Data.ColumnSortOrder.None) {
                    field.SortAscending = column.SortOrder == ColumnSortOrder.Ascending ? true : false;
                }

                fields.LayoutFieldInfo.Add(field);
            }

            var serializer = new JsonSerializer();
            var jsonFieldInfo = JsonConvert.SerializeObject(fields, Newtonsoft.Json.Formatting.Indented);

            var entitiesToSave = new EntityList<Entity>();
            using(var svc = new EntityServices.Services.LayoutService()) {
                var tag = gridView.Tag?.ToString();
                if(string.IsNullOrWhiteSpace(tag)) { tag = gridView.Name; }
                var query = BuildLayoutQuery(tag, customLayoutLevel, exCoreInfo);

                Layout layout = svc.ToEntityList(manager, loggingService, query, queryStrategy, exCoreInfo.LoggingLevel).FirstOrDefault();
                if(layout != null && !layout.IsNullEntity) {
                    // The XML must be blanked because LoadLayout prefers XML whenever it is
                    // non-empty, so a leftover XML layout would hide this JSON.
                    layout.LayoutXML = string.Empty;
                    layout.LayoutJson = jsonFieldInfo;

                    // Only a Modified row is queued, so a save that changes nothing writes
                    // nothing.
                    if(layout.RowState == DataRowState.Modified) {
                        entitiesToSave.Add(layout);
                    }
                } else if (exCoreInfo.EmployeeId > 0) {
                    // The new row is created as a personal layout and then re-scoped to match the
                    // query. Any level but 0 drops the employee; level 2 sets the inventory group
                    // and level 3 the workstation. A later load at the same level therefore finds
                    // this row.
                    layout = Layout.Create(manager, exCoreInfo.CompanyCode, tag, layoutName, string.Empty, true, exCoreInfo.EmployeeId);
                    if(layout != null && !layout.IsNullEntity) {
                        layout.LayoutJson = jsonFieldInfo;
                        if(customLayoutLevel != 0) { layout.EmployeeId = null; }
                        if(customLayoutLevel == 2) { layout.InvGroupId = exCoreInfo.InvGroupId; }
                        if(customLayoutLevel == 3) { layout.WorkstationId = exCoreInfo.WorkstationId; }

                        entitiesToSave.Add(layout);
                    }
                }
            }

            if(entitiesToSave.Count > 0) {
                var saveResult = manager.SaveChanges(entitiesToSave);
            }
        }

        /// <summary>
        /// Applies the XML form when present and otherwise the JSON form. It does nothing for a
        /// null or null-entity layout. It returns ReportDisplayName, or LayoutName when that is
        /// blank, or an empty string when there is no entity.
        /// </summary>
        public static string LoadLayout(GridView gridView, Layout entity, ILoggingService logger, ExCoreInfo exCoreInfo) {
            if(entity != null && !entity.IsNullEntity) {
                if(!string.IsNullOrWhiteSpace(entity.LayoutXML)) {
                    LoadLayout_Xml(gridView, entity, logger, exCoreInfo);
                } else if(!string.IsNullOrWhiteSpace(entity.LayoutJson)) {
                    LoadLayout_Json(gridView, entity, logger, exCoreInfo);
                }
            }

            return string.IsNullOrWhiteSpace(entity?.ReportDisplayName)?entity?.LayoutName ?? string.Empty : entity.ReportDisplayName;
        }

        /// <summary>
        /// Applies a JSON field list to a GridView by column Name. It hides every column first, so
        /// a column missing from the list stays hidden. It then sets index, width, visibility and
        /// sort in ascending AreaIndex order. When SaveFilters is set, the saved filter string is
        /// also restored. Errors are logged, not rethrown.
        /// </summary>
        public static string LoadLayout_Json(GridView gridView, Layout entity, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                if(!string.IsNullOrWhiteSpace(entity.LayoutJson)) {
                    var json = entity.LayoutJson;
                    var fieldInfo = JsonConvert.DeserializeObject<LayoutFieldInfoList>(json);
                    if(fieldInfo?.LayoutFieldInfo?.Count > 0) {
                        // Columns are hidden only when the list has entries, so an empty or
                        // unreadable list leaves the grid as it was.
                        foreach(GridColumn column in gridView.Columns) {
                            column.Visible = false;
                        }

                        // Applying in ascending index order lets each VisibleIndex land beside the
                        // columns already placed. For example, entries 2, 0, 1 are applied as 0,
                        // 1, 2.
                        var fields = fieldInfo.LayoutFieldInfo.OrderBy(o => o.AreaIndex);
                        foreach(LayoutFieldInfo field in fields) {
                            // The lookup uses the column's Name, not its FieldName, because that
                            // is what the save paths store.
                            var column = gridView.Columns.ColumnByName(field.Name);
                            if(column != null) {                                
                                column.VisibleIndex = field.AreaIndex;
                                column.Width = field.Width;
                                column.Visible = field.Visible;
                                // A null SortAscending clears any existing sort, so the restored
                                // grid matches the saved sort state exactly.
                                if(field.SortAscending != null) {
                                    column.SortOrder = field.SortAscending.GetValueOrDefault() ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending;
                                } else {
                                    column.SortOrder = ColumnSortOrder.None;
                                }
                            }
                        }
                    }

                    // The filter text is applied only if the layout was saved with filters and has
                    // filter JSON.
                    if(entity.SaveFilters && !string.IsNullOrWhiteSpace(entity.FilterInfo)) {
                        var filterInfo = JsonConvert.DeserializeObject<LayoutFilterInfo>(entity.FilterInfo);
                        gridView.ActiveFilterString = filterInfo.ActiveFilterString;
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }

            // Unlike LoadLayout, there is no fallback to LayoutName here; the result is an empty
            // string when no display name is set.
            return entity?.ReportDisplayName ?? string.Empty;
        }
        /// <summary>
        /// Applies a stored XML layout to a GridView through the parsed field list rather than a
        /// full restore. Passing false as the Visible default hides any column whose entry lacks a
        /// Visible property. Columns missing from the list stay hidden, and a null sort leaves the
        /// column's current sort unchanged.
        /// </summary>
        public static string LoadLayout_Xml(GridView gridView, Layout entity, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                if(!string.IsNullOrWhiteSpace(entity.LayoutXML)) {
                    var fieldInfo = ConvertXmlToObject(entity.LayoutXML, logger, exCoreInfo.LoggingLevel, false);
                    if(fieldInfo.LayoutFieldInfo.Count > 0) {
                        foreach(GridColumn column in gridView.Columns) {
                            column.Visible = false;
                        }

                        var fields = fieldInfo.LayoutFieldInfo.OrderBy(o => o.AreaIndex);
                        var visibleFields = fields.Where(w => w.Visible).ToList();

                        foreach(LayoutFieldInfo field in fields) {
                            var column = gridView.Columns.ColumnByName(field.Name);
                            if(column != null) {
                                column.VisibleIndex = field.AreaIndex;
                                column.Width = field.Width;
                                column.Visible = field.Visible;
                                // Entries from a "Columns" group never carry a sort, so grid
                                // columns loaded from XML usually keep their existing sort order.
                                if(field.SortAscending != null) {
                                    column.SortOrder = field.SortAscending.GetValueOrDefault() ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending;
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entity?.ReportDisplayName ?? string.Empty;
        }

        /// <summary>
        /// Saves a GridView layout from the layout dialog as JSON, with the filter text when
        /// SaveFilters is set. A new name is checked against the user's existing layouts, and the
        /// user must confirm an overwrite; an existing layout is updated by its Id. It reports the
        /// result in a message box and logs any exception.
        /// </summary>
        public static void SaveLayout_Json(PersistenceManager manager, GridView gridView, LayoutViewModel layoutVm, long companyCode, long employeeId, string reportName, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            var fieldInfo = new LayoutFieldInfoList();
            try {
                // Fixed at 0, so the duplicate-name check only looks at the current employee's
                // personal layouts.
                int customLayoutLevel = 0;

                foreach(GridColumn column in gridView.Columns) {
                    LayoutFieldInfo field = new LayoutFieldInfo {
                        Name = column.Name,
                        Area = string.Empty,
                        AreaIndex = column.VisibleIndex,
                        Width = column.Width,
                        Visible = column.Visible
                    };

                    if(column.SortOrder != DevExpress.Data.ColumnSortOrder.None) {
                        field.SortAscending = column.SortOrder == ColumnSortOrder.Ascending ? true : false;
                    }

                    fieldInfo.LayoutFieldInfo.Add(field);
                }

                var serializer = new JsonSerializer();
                var jsonFieldInfo = JsonConvert.SerializeObject(fieldInfo, Newtonsoft.Json.Formatting.Indented);
                layoutVm.LayoutJson = jsonFieldInfo;

                // When filters are not saved, FilterInfo is set to an empty string so an older
                // saved filter is not applied on the next load.
                if(layoutVm.SaveFilters == true) {
                    var filterInfo = new LayoutFilterInfo();
                    filterInfo.ActiveFilterString = gridView.ActiveFilterString;
                    var jsonFilterInfo = JsonConvert.SerializeObject(filterInfo, Newtonsoft.Json.Formatting.Indented);

                    layoutVm.FilterInfo = jsonFilterInfo;
                } else {
                    layoutVm.FilterInfo = string.Empty;
                }

                Layout layout = null;
                using(var svc = new EntityServices.Services.LayoutService()) {
                    if(layoutVm.IsNew) {
                        var query = BuildLayoutQuery(reportName, customLayoutLevel, exCoreInfo, layoutVm.LayoutName);

                        var layouts = svc.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
                        if(layouts != null && layouts.Any()) {
                            // Answering No leaves the layout null, so nothing is changed or saved
                            // and no message is shown.
                            var dlgResult = XtraMessageBox.Show("Layout Name Already Exists for User, Overwrite?", "Overwrite existing?", MessageBoxButtons.YesNo);
                            if(dlgResult == DialogResult.Yes) {
                                layout = layouts.FirstOrDefault();
                            }
                        } else {
                            // The new row uses the dialog's IsUserLayout flag and the given
                            // employee id, and is not re-scoped by level.
                            layout = Layout.Create(manager, companyCode, reportName, layoutVm.LayoutName, string.Empty, layoutVm.IsUserLayout, employeeId);
                        }
                    } else {
                        layout = svc.GetById(manager, layoutVm.Id, logger, strategy, exCoreInfo.LoggingLevel);
                    }

                    if(layout != null && !layout.IsNullEntity) {
                        // The XML is blanked so LoadLayout uses the new JSON, and the entity is
                        // passed back to the view model for the caller.
                        layout.LayoutXML = string.Empty;
                        layout.LayoutJson = layoutVm.LayoutJson;
                        layoutVm.LayoutEntity = layout;

                        layout.SaveFilters = layoutVm.SaveFilters;
                        layout.FilterInfo = layoutVm.FilterInfo;
                    }
                }

                // Saves only when the row is new or changed. SaveChanges is called here without an
                // entity list, unlike the save paths that pass their own list.
                if(layout != null && (layout.RowState == DataRowState.Added || layout.RowState == DataRowState.Modified)) {
                    var saveResult = manager.SaveChanges();
                    if(saveResult?.Ok == true) {
                        XtraMessageBox.Show("Layout Saved!");
                    } else {
                        XtraMessageBox.Show("Issue Saving Layout");
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }
        }

        /// <summary>
        /// Pivot grid counterparts of the grid loaders: CustomLayoutLevel here and CartLayoutLevel
        /// in LoadSalesScreenLayout. The shared loader has no try/catch, so its errors are logged
        /// by these wrappers.
        /// </summary>
        public static Layout LoadCustomLayout(PersistenceManager manager, PivotGridControl pivotGrid, bool canSeeCost, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            Layout result = null;
            try {
                int customLayoutLevel = exCoreInfo.CustomLayoutLevel;
                result = LoadCustomLayout_base(manager, pivotGrid, canSeeCost, customLayoutLevel, queryStrategy, loggingService, exCoreInfo);
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }

            return result;
        }

        public static Layout LoadSalesScreenLayout(PersistenceManager manager, PivotGridControl pivotGrid, bool canSeeCost, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            Layout result = null;
            try {
                int customLayoutLevel = exCoreInfo.CartLayoutLevel;
                result = LoadCustomLayout_base(manager, pivotGrid, canSeeCost, customLayoutLevel, queryStrategy, loggingService, exCoreInfo);
            }
            catch(Exception ex) {
                loggingService.LogException(ex, exCoreInfo, true);
            }

            return result;
        }

        /// <summary>
        /// Finds the newest pivot layout for the resolved control name at the given level and
        /// applies it with LoadLayout. Fields whose FieldName contains "Cost" or "Margin" are
        /// hidden for users without cost rights, even when no layout was found.
        /// </summary>
        private static Layout LoadCustomLayout_base(PersistenceManager manager, PivotGridControl pivotGrid, bool canSeeCost, int customLayoutLevel, QueryStrategy queryStrategy, ILoggingService loggingService, ExCoreInfo exCoreInfo) {
            Layout result = null;

            using(var svc = new EntityServices.Services.LayoutService()) {
                var tag = pivotGrid.Tag?.ToString();
                if(string.IsNullOrWhiteSpace(tag)) { tag = pivotGrid.Name.ToString(); }
                var query = BuildLayoutQuery(tag, customLayoutLevel, exCoreInfo);

                result = svc.ToEntityList(manager, loggingService, query, queryStrategy, exCoreInfo.LoggingLevel).FirstOrDefault();
                if(result != null && !result.IsNullEntity) {
                    LoadLayout(pivotGrid, result, loggingService, exCoreInfo);
                }
            }

            if(!canSeeCost) {
                foreach(PivotGridField field in pivotGrid.Fields) {
                    if(field.FieldName.Contains("Cost") || field.FieldName.Contains("Margin")) {
                        field.Visible = false;
                        field.Options.ShowInCustomizationForm = false;
                        field.Options.ShowInExpressionEditor = false;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Loads the shared "DEFAULT" pivot layout for the control: a non-user row with that exact
        /// name, restored in full from its XML. Saved filter values are cleared afterwards so they
        /// don't show in the filter pane. Cost fields are then locked for users without cost
        /// rights. The time of each step and of the whole call is written to the trace log.
        /// </summary>
        public static void LoadDefaultLayout(PersistenceManager manager, PivotGridControl pivotGrid, bool canSeeCost, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            // Two stopwatches are used. fTimer measures the whole call and is logged even after an
            // exception. myWatch is passed by reference to time each step.
            var fTimer = System.Diagnostics.Stopwatch.StartNew();
            var myWatch = System.Diagnostics.Stopwatch.StartNew();
            string class_name = "LayoutsManager";
            string method_name = "LoadDefaultLayout Timing";

            try {
                using(var svc = new EntityServices.Services.LayoutService()) {
                    var query = new RdbQuery(typeof(Layout));
                    query.AddClause(LayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                    query.AddClause(LayoutDataRow.ControlNameEntityColumn, EntityQueryOp.EQ, pivotGrid.Tag.ToString());
                    // Matches only non-user rows named exactly "DEFAULT". There is no sort order,
                    // so if several match, which one comes first is not defined.
                    query.AddClause(LayoutDataRow.IsUserLayoutEntityColumn, EntityQueryOp.EQ, false);
                    query.AddClause(LayoutDataRow.LayoutNameEntityColumn, EntityQueryOp.EQ, "DEFAULT");

                    logger.LogTrace(class_name, LogLineUtil.Timing("Build Query", ref myWatch), exCoreInfo.LoggingLevel);

                    Layout result = svc.ToEntityList(manager, logger, query, queryStrategy, exCoreInfo.LoggingLevel).FirstOrDefault();

                    logger.LogTrace(class_name, LogLineUtil.Timing("Run Query", ref myWatch), exCoreInfo.LoggingLevel);

                    if(result != null && !result.IsNullEntity) {
                        logger.LogTrace(class_name, LogLineUtil.Timing("Check Result Not Null", ref myWatch), exCoreInfo.LoggingLevel);

                        if(!string.IsNullOrWhiteSpace(result.LayoutXML)) {
                            logger.LogTrace(class_name, LogLineUtil.Timing("Check LayoutXML", ref myWatch), exCoreInfo.LoggingLevel);

                            var stream = GenerateStreamFromString(result.LayoutXML, logger, exCoreInfo.LoggingLevel);

                            logger.LogTrace(class_name, LogLineUtil.Timing("Generate Stream", ref myWatch), exCoreInfo.LoggingLevel);

                            if(stream != null) {
                                // Only the XML form is used here; a DEFAULT row that has only JSON
                                // leaves the pivot grid unchanged.
                                pivotGrid.RestoreLayoutFromStream(stream);

                                logger.LogTrace(class_name, LogLineUtil.Timing("Restore Layout From Stream", ref myWatch), exCoreInfo.LoggingLevel);

                                //hack clear the filterValues so they dont show up in the filter pane
                                foreach(PivotGridField field in pivotGrid.Fields) {
                                    field.FilterValues.Clear();
                                }

                                logger.LogTrace(class_name, LogLineUtil.Timing("Clear Filters", ref myWatch), exCoreInfo.LoggingLevel);
                            }
                        }
                    }
                }

                // Fields whose FieldName contains "Cost" are hidden and also lose dragging in the
                // customization form, expression editor access and hiding, so they can't be
                // brought back from the UI.
                if(!canSeeCost) {
                    foreach(PivotGridField field in pivotGrid.Fields) {
                        if(field.FieldName.Contains("Cost")) {
                            field.Visible = false;
                            field.Options.AllowDragInCustomizationForm = DevExpress.Utils.DefaultBoolean.False;
                            field.Options.ShowInExpressionEditor = false;
                            field.Options.AllowHide = DevExpress.Utils.DefaultBoolean.False;
                        }
                    }
                }
            } catch(Exception ex) {
                logger.LogException(ex, exCoreInfo, true);
            }

            logger.LogTrace(class_name, LogLineUtil.Timing("LoadDefaultLayout Full Process", ref fTimer, false), exCoreInfo.LoggingLevel);
        }

        /// <summary>
        /// Saves the pivot grid at CustomLayoutLevel, or at CartLayoutLevel in
        /// SaveSalesScreenLayout; the shared save logs its own errors as well.
        /// </summary>
        public static void SaveCustomLayout(PersistenceManager manager, PivotGridControl pivotGrid, string layoutName, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                int customLayoutLevel = exCoreInfo.CustomLayoutLevel;
                SaveCustomLayout_base(manager, pivotGrid, layoutName, customLayoutLevel, queryStrategy, logger, exCoreInfo);
            } catch(Exception ex) {
                logger.LogException(ex, exCoreInfo, true);
            }
        }

        public static void SaveSalesScreenLayout(PersistenceManager manager, PivotGridControl pivotGrid, string layoutName, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                int customLayoutLevel = exCoreInfo.CartLayoutLevel;
                SaveCustomLayout_base(manager, pivotGrid, layoutName, customLayoutLevel, queryStrategy, logger, exCoreInfo);
            } catch(Exception ex) {
                logger.LogException(ex, exCoreInfo, true);
            }
        }

        /// <summary>
        /// Finds or creates the scoped layout row, wraps it in a LayoutViewModel, and hands it to
        /// SaveLayout_Json with the level, which builds and saves the JSON. The name passed as
        /// layoutName also fills the reportName parameter.
        /// </summary>
        private static void SaveCustomLayout_base(PersistenceManager manager, PivotGridControl pivotGrid, string layoutName, int customLayoutLevel, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                // A missing, disposed or field-less pivot grid has nothing to save, so the call
                // returns before any query runs.
                if(pivotGrid == null || pivotGrid.IsDisposed || pivotGrid.Fields == null || pivotGrid.Fields.Count == 0) { return; }

                using(var svc = new EntityServices.Services.LayoutService()) {
                    var tag = pivotGrid.Tag?.ToString();
                    if(string.IsNullOrWhiteSpace(tag)) { tag = pivotGrid.Name; }
                    var query = BuildLayoutQuery(tag, customLayoutLevel, exCoreInfo);

                    var layout = svc.ToEntityList(manager, logger, query, queryStrategy, exCoreInfo.LoggingLevel).FirstOrDefault();
                    // A new row is created when the query returned nothing, or when it returned a
                    // null entity and the employee id is positive.
                    if(layout == null || (layout.IsNullEntity && exCoreInfo.EmployeeId > 0)) {
                        layout = Layout.Create(manager, exCoreInfo.CompanyCode, tag, layoutName, string.Empty, true, exCoreInfo.EmployeeId);
                        if(layout != null && !layout.IsNullEntity) {
                            // Re-scopes the new row in the same way as the grid save, so a later
                            // load at this level finds it.
                            if(customLayoutLevel != 0) { layout.EmployeeId = null; }
                            if(customLayoutLevel == 2) { layout.InvGroupId = exCoreInfo.InvGroupId; }
                            if(customLayoutLevel == 3) { layout.WorkstationId = exCoreInfo.WorkstationId; }
                        }
                    }

                    SaveLayout_Json(manager, pivotGrid, new LayoutViewModel(layout), exCoreInfo.CompanyCode, exCoreInfo.EmployeeId, layoutName, customLayoutLevel, queryStrategy, logger, exCoreInfo);
                }
            } catch(Exception ex) {
                logger.LogException(ex, exCoreInfo, true);
            }
        }

        /// <summary>
        /// Turns the customization form, dragging, hiding and sorting on or off for the whole pivot
        /// grid and for each current field. Each setting has the same meaning as editGridLayouts,
        /// converted to DefaultBoolean or AllowHideFieldsType as needed.
        /// </summary>
        public static void SetLayoutModifyable(PivotGridControl pivotGrid, bool editGridLayouts) {
            pivotGrid.OptionsCustomization.AllowCustomizationForm = editGridLayouts;
            pivotGrid.OptionsCustomization.AllowDrag = editGridLayouts;
            pivotGrid.OptionsCustomization.AllowHideFields = editGridLayouts ? AllowHideFieldsType.Always : AllowHideFieldsType.Never;
            pivotGrid.OptionsCustomization.AllowSort = editGridLayouts;

            foreach(PivotGridField field in pivotGrid.Fields) {
                field.Options.AllowDrag = editGridLayouts ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                field.Options.AllowHide = editGridLayouts ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                field.Options.AllowSort = editGridLayouts ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                field.Options.AllowSortBySummary = editGridLayouts ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            }

            // Remove-then-add keeps a single handler attached when layouts are locked, and none
            // when they are editable.
            pivotGrid.PopupMenuShowing -= PivotGrid_PopupMenuShowing;
            if(!editGridLayouts) {
                pivotGrid.PopupMenuShowing += PivotGrid_PopupMenuShowing;
            }
        }

        /// <summary>
        /// Works like the GridView overload, but checks only for null, so a null entity still
        /// reaches the XML/JSON checks. The same display-name fallback is returned.
        /// </summary>
        public static string LoadLayout(PivotGridControl pivotGrid, Layout entity, ILoggingService logger, ExCoreInfo exCoreInfo) {
            if(entity != null) {
                if(!string.IsNullOrWhiteSpace(entity.LayoutXML)) {
                    LoadLayout_Xml(pivotGrid, entity, logger, exCoreInfo);
                } else if(!string.IsNullOrWhiteSpace(entity.LayoutJson)) {
                    LoadLayout_Json(pivotGrid, entity, logger, exCoreInfo);
                }
            }

            return string.IsNullOrWhiteSpace(entity?.ReportDisplayName)?entity?.LayoutName ?? string.Empty : entity.ReportDisplayName;
        }
        /// <summary>
        /// Applies a JSON field list to a pivot grid. It first resets every field: top values off,
        /// hidden, filter values and summary filter cleared. Fields missing from the list stay
        /// hidden and no earlier filter carries over. Each listed field then gets its area, index,
        /// width, visibility and sort. Saved filters are restored last when SaveFilters is set.
        /// </summary>
        public static string LoadLayout_Json(PivotGridControl pivotGrid, Layout entity, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                if(!string.IsNullOrWhiteSpace(entity.LayoutJson)) {
                    foreach(PivotGridField field in pivotGrid.Fields) {
                        field.TopValueCount = 0;
                        field.TopValueShowOthers = false;
                        field.Visible = false;

                        field.FilterValues.Clear();
                        field.SummaryFilter.Clear();
                    }

                    var json = entity.LayoutJson;
                    var fieldInfo = JsonConvert.DeserializeObject<LayoutFieldInfoList>(json);
                    if(fieldInfo?.LayoutFieldInfo?.Count > 0) {
                        var orderedFields = fieldInfo.LayoutFieldInfo.OrderBy(o => o.AreaIndex);
                        foreach(LayoutFieldInfo field in orderedFields) {
                            var fieldToUpdate = pivotGrid.Fields.GetFieldByName(field.Name);
                            if(fieldToUpdate != null) {
                                // Area holds the PivotArea enum name written by the save path. An
                                // unrecognised text leaves the field in its current area.
                                switch(field.Area) {
                                    case "ColumnArea":
                                        fieldToUpdate.Area = PivotArea.ColumnArea;
                                        break;
                                    case "DataArea":
                                        fieldToUpdate.Area = PivotArea.DataArea;
                                        break;
                                    case "FilterArea":
                                        fieldToUpdate.Area = PivotArea.FilterArea;
                                        break;
                                    case "RowArea":
                                        fieldToUpdate.Area = PivotArea.RowArea;
                                        break;
                                }

                                fieldToUpdate.AreaIndex = field.AreaIndex;
                                fieldToUpdate.Width = field.Width;
                                fieldToUpdate.Visible = field.Visible;
                                // The pivot save always writes true or false, so JSON saved by
                                // SaveLayout_Json always sets a sort order here.
                                if(field.SortAscending != null) {
                                    fieldToUpdate.SortOrder = field.SortAscending.GetValueOrDefault() ? PivotSortOrder.Ascending : PivotSortOrder.Descending;
                                }
                            }
                        }
                    }

                    if(entity.SaveFilters && !string.IsNullOrWhiteSpace(entity.FilterInfo)) {
                        var filterInfo = JsonConvert.DeserializeObject<LayoutFilterInfo>(entity.FilterInfo);
                        pivotGrid.ActiveFilterString = filterInfo.ActiveFilterString;

                        if(filterInfo.Fields.Count > 0) {
                            foreach(LayoutFilterField layoutFilter in filterInfo.Fields) {
                                var field = pivotGrid.Fields.GetFieldByName(layoutFilter.FieldName);
                                if(field != null) {
                                    if(layoutFilter.FilterValues.Count > 0) {
                                        field.FilterValues.Clear();
                                        // Only the exact text "Excluded" selects an excluding
                                        // filter; anything else becomes an including filter.
                                        field.FilterValues.FilterType = layoutFilter.FilterValuesType.Equals("Excluded") ? PivotFilterType.Excluded : PivotFilterType.Included;
                                        foreach(var filterValue in layoutFilter.FilterValues) {
                                            // Values are stored as text, so each one is converted
                                            // back to the field's data type before it is added.
                                            // For example, "5" becomes the int 5 for an Int32
                                            // field.
                                            field.FilterValues.Add(Convert.ChangeType(filterValue, field.DataType));
                                        }
                                    }

                                    if(layoutFilter.SummaryFilter.Count > 0) {
                                        // Only bounds whose stored type is System.Decimal are
                                        // restored. For example, a StartValue of "12.5" becomes
                                        // 12.5m; a bound of any other type, or text that fails to
                                        // parse, is ignored.
                                        var startSummaryFilter = layoutFilter.SummaryFilter.FirstOrDefault(f => f.name.Equals("StartValue"));
                                        var startValue = startSummaryFilter?.value;
                                        switch(startSummaryFilter?.type) {
                                            case "System.Decimal":
                                                if(decimal.TryParse(startValue, out decimal newStartVal)) {
                                                    field.SummaryFilter.StartValue = newStartVal;
                                                }
                                                break;
                                        }

                                        var endSummaryFilter = layoutFilter.SummaryFilter.FirstOrDefault(f => f.name.Equals("EndValue"));
                                        var endValue = endSummaryFilter?.value;
                                        switch(endSummaryFilter?.type) {
                                            case "System.Decimal":
                                                if(decimal.TryParse(endValue, out decimal newEndVal)) {
                                                    field.SummaryFilter.EndValue = newEndVal;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entity?.ReportDisplayName ?? string.Empty;
        }
        /// <summary>
        /// Applies a stored XML layout to a pivot grid through the parsed field list, after the
        /// same reset as the JSON loader. Passing true as the Visible default keeps a field visible
        /// when its entry has no Visible property. Saved filters are not read on this path.
        /// </summary>
        public static string LoadLayout_Xml(PivotGridControl pivotGrid, Layout entity, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                if(!string.IsNullOrWhiteSpace(entity.LayoutXML)) {
                    foreach(PivotGridField field in pivotGrid.Fields) {
                        field.TopValueCount = 0;
                        field.TopValueShowOthers = false;
                        field.Visible = false;

                        field.FilterValues.Clear();
                        field.SummaryFilter.Clear();
                    }

                    var fieldInfo = ConvertXmlToObject(entity.LayoutXML, logger, exCoreInfo.LoggingLevel, true);
                    if(fieldInfo.LayoutFieldInfo.Count > 0) {
                        var fields = fieldInfo.LayoutFieldInfo.OrderBy(o => o.AreaIndex);
                        var visibleFields = fields.Where(w => w.Visible).ToList();

                        foreach(LayoutFieldInfo field in fields) {
                            var fieldToUpdate = pivotGrid.Fields.GetFieldByName(field.Name);
                            if(fieldToUpdate != null) {
                                switch(field.Area) {
                                    case "ColumnArea":
                                        fieldToUpdate.Area = PivotArea.ColumnArea;
                                        break;
                                    case "DataArea":
                                        fieldToUpdate.Area = PivotArea.DataArea;
                                        break;
                                    case "FilterArea":
                                        fieldToUpdate.Area = PivotArea.FilterArea;
                                        break;
                                    case "RowArea":
                                        fieldToUpdate.Area = PivotArea.RowArea;
                                        break;
                                }

                                fieldToUpdate.AreaIndex = field.AreaIndex;
                                fieldToUpdate.Width = field.Width;
                                fieldToUpdate.Visible = field.Visible;
                                if(field.SortAscending != null) {
                                    fieldToUpdate.SortOrder = field.SortAscending.GetValueOrDefault() ? PivotSortOrder.Ascending : PivotSortOrder.Descending;
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entity?.ReportDisplayName ?? string.Empty;
        }

        /// <summary>
        /// Saves from the layout dialog at level 0, so the duplicate-name check is limited to the
        /// current employee.
        /// </summary>
        public static void SaveLayout_Json(PersistenceManager manager, PivotGridControl pivotGrid, LayoutViewModel layoutVm, long companyCode, long employeeId, string reportName, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                int customLayoutLevel = 0;
                SaveLayout_Json(manager, pivotGrid, layoutVm, companyCode, employeeId, reportName, customLayoutLevel, strategy, logger, exCoreInfo);
            } catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }
        }

        /// <summary>
        /// Builds the pivot field list and, when SaveFilters is set, the filter list. It also
        /// captures the collapsed state of rows and columns as bytes. All of these are written to a
        /// new, confirmed-overwrite or Id-loaded Layout, which is saved if it was added or changed.
        /// Errors are logged and no message is shown.
        /// </summary>
        public static void SaveLayout_Json(PersistenceManager manager, PivotGridControl pivotGrid, LayoutViewModel layoutVm, long companyCode, long employeeId, string reportName, int customLayoutLevel, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            var fieldInfo = new LayoutFieldInfoList();
            var filterInfo = new LayoutFilterInfo();
            try {
                filterInfo.ActiveFilterString = pivotGrid.ActiveFilterString;

                // Every field is recorded, hidden ones included, so a load can hide fields that
                // were hidden when the layout was saved.
                foreach(PivotGridField field in pivotGrid.Fields) {
                    LayoutFieldInfo fieldInfoItem = new LayoutFieldInfo {
                        Name = field.Name,
                        Area = field.Area.ToString(),
                        AreaIndex = field.AreaIndex,
                        Width = field.Width,
                        Visible = field.Visible,
                        SortAscending = field.SortOrder == PivotSortOrder.Ascending ? true : false
                    };

                    fieldInfo.LayoutFieldInfo.Add(fieldInfoItem);

                    // A field enters the filter list only if it has filter values or a summary
                    // start or end bound.
                    if(layoutVm.SaveFilters == true) {
                        //save filter items
                        if(field.FilterValues.Count > 0 || field.SummaryFilter.StartValue != null || field.SummaryFilter.EndValue != null) {
                            LayoutFilterField filterInfoItem = new LayoutFilterField { FieldName = field.Name };

                            if(field.FilterValues.Count > 0) {
                                filterInfoItem.FilterValuesType = field.FilterValues.FilterType.ToString();

                                // Values are stored as their ToString text; the JSON loader
                                // converts them back with Convert.ChangeType.
                                foreach(var value in field.FilterValues.Values as object[]) {
                                    filterInfoItem.FilterValues.Add(value.ToString());
                                }
                            }

                            if(field.SummaryFilter.StartValue != null) {
                                // The runtime type name is stored with each bound so the loader
                                // can tell which parser to use; only decimals are read back.
                                filterInfoItem.SummaryFilter.Add(new LayoutFilterSummaryFilter { name = "StartValue", type = field.SummaryFilter.StartValue.GetType().ToString(), value = field.SummaryFilter.StartValue.ToString() });
                            }

                            if(field.SummaryFilter.EndValue != null) {
                                filterInfoItem.SummaryFilter.Add(new LayoutFilterSummaryFilter { name = "EndValue", type = field.SummaryFilter.EndValue.GetType().ToString(), value = field.SummaryFilter.EndValue.ToString() });
                            }

                            filterInfo.Fields.Add(filterInfoItem);
                        }
                    }
                }

                var serializer = new JsonSerializer();
                var jsonFieldInfo = JsonConvert.SerializeObject(fieldInfo, Newtonsoft.Json.Formatting.Indented);
                layoutVm.LayoutJson = jsonFieldInfo;

                if(layoutVm.SaveFilters == true) {
                    var jsonFilterInfo = JsonConvert.SerializeObject(filterInfo, Newtonsoft.Json.Formatting.Indented);
                    layoutVm.FilterInfo = jsonFilterInfo;
                } else {
                    layoutVm.FilterInfo = string.Empty;
                }

                // The collapsed state is saved as a separate byte array; RestoreCollapsedState
                // loads it back.
                var stream = new System.IO.MemoryStream();
                pivotGrid.SaveCollapsedStateToStream(stream);
                stream.Seek(0, System.IO.SeekOrigin.Begin);

                Layout layout = null;
                using(var svc = new EntityServices.Services.LayoutService()) {
                    // The duplicate check uses the report name and layout name at the given level;
                    // a new row is then re-scoped to that level like the other save paths.
                    if(layoutVm.IsNew) {
                        var query = BuildLayoutQuery(reportName, customLayoutLevel, exCoreInfo, layoutVm.LayoutName);

                        var layouts = svc.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
                        if(layouts != null && layouts.Any()) {
                            var dlgResult = XtraMessageBox.Show("Layout Name Already Exists for User, Overwrite?", "Overwrite existing?", MessageBoxButtons.YesNo);
                            if(dlgResult == DialogResult.Yes) {
                                layout = layouts.FirstOrDefault();
                            }
                        } else {
                            layout = Layout.Create(manager, companyCode, reportName, layoutVm.LayoutName, string.Empty, layoutVm.IsUserLayout, employeeId);
                            if(layout != null && !layout.IsNullEntity) {
                                if(customLayoutLevel != 0) { layout.EmployeeId = null; }
                                if(customLayoutLevel == 2) { layout.InvGroupId = exCoreInfo.InvGroupId; }
                                if(customLayoutLevel == 3) { layout.WorkstationId = exCoreInfo.WorkstationId; }
                            }
                        }
                    } else {
                        layout = svc.GetById(manager, layoutVm.Id, logger, strategy, exCoreInfo.LoggingLevel);
                    }

                    if(layout != null && !layout.IsNullEntity) {
                        // The XML is blanked so LoadLayout reads the JSON. The collapsed-state
                        // bytes are stored along with it.
                        layout.LayoutXML = string.Empty;
                        layout.LayoutJson = layoutVm.LayoutJson;
                        layout.CollapsedStateStream = stream.ToArray();
                        layoutVm.LayoutEntity = layout;

                        layout.SaveFilters = layoutVm.SaveFilters;
                        layout.FilterInfo = layoutVm.FilterInfo;
                    }
                }

                // Only a new or changed row triggers SaveChanges, which is called here without an
                // entity list.
                if(layout != null && !layout.IsNullEntity && (layout.RowState == DataRowState.Added || layout.RowState == DataRowState.Modified)) {
                    var saveResult = manager.SaveChanges();
                }
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }
        }

        /// <summary>
        /// Prints with default PrintGridOptions; the full overload applies the options, builds the
        /// document and shows the preview.
        /// </summary>
        public static void PrintGrid(PivotGridControl pivotGrid, PageHeaderFooter pageHeaderFooter, PrintableComponentLink printableComponentLink, FormUserLookAndFeel lookAndFeel, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                var pgo = new PrintGridOptions(); //default
                PrintGrid(pivotGrid, pageHeaderFooter, printableComponentLink, lookAndFeel, pgo, logger, exCoreInfo);
            }
            catch(Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }
        }
        /// <summary>
        /// Applies the print options to the pivot grid, builds the document with fixed margins and
        /// opens the ribbon preview. Totals hidden for printing are shown again once the preview
        /// call returns.
        /// </summary>
        public static void PrintGrid(PivotGridControl pivotGrid, PageHeaderFooter pageHeaderFooter, PrintableComponentLink printableComponentLink, FormUserLookAndFeel lookAndFeel, PrintGridOptions pgo, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                if(pgo.HideAllTotals) {
                    pivotGrid.OptionsView.HideAllTotals();
                }

                // Without field colors, every print cell and header background is transparent.
                // With them, the on-screen appearance is copied into the print appearance.
                if(!pgo.UseFieldColors) {
                    pivotGrid.AppearancePrint.Cell.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.CustomTotalCell.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.FieldHeader.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.FieldValue.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.FieldValueGrandTotal.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.FieldValueTotal.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.GrandTotalCell.BackColor = System.Drawing.Color.Transparent;
                    pivotGrid.AppearancePrint.TotalCell.BackColor = System.Drawing.Color.Transparent;
                } else {
                    pivotGrid.AppearancePrint.Assign(pivotGrid.PaintAppearance);
                }

                pivotGrid.OptionsPrint.UsePrintAppearance = pgo.UsePrintAppearance;
                pivotGrid.OptionsPrint.PrintUnusedFilterFields = pgo.PrintUnusedFilterFields;
                pivotGrid.OptionsPrint.PrintColumnHeaders = pgo.PrintColumnHeaders;
                pivotGrid.OptionsPrint.PrintDataHeaders = pgo.PrintDataHeaders;
                pivotGrid.OptionsPrint.MergeRowFieldValues = pgo.MergeRowFieldValues;

                if(pageHeaderFooter != null) { printableComponentLink.PageHeaderFooter = pageHeaderFooter; }
                // Margins are in hundredths of an inch: left 50, right 50, top 75, bottom 50, that
                // is, 0.5 inch on each side except 0.75 inch at the top.
                printableComponentLink.Margins = new Margins(50, 50, 75, 50);
                printableComponentLink.PrintingSystem.Document.AutoFitToPagesWidth = pgo.AutoFitToPagesWidth;
                printableComponentLink.CreateDocument();

                printableComponentLink.ShowRibbonPreviewDialog(lookAndFeel);

                // HideAllTotals changed the on-screen grid as well, so totals are shown again
                // after the preview.
                if(pgo.HideAllTotals) {
                    pivotGrid.OptionsView.ShowAllTotals();
                }
            }
            catch(Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }
        }

        /// <summary>
        /// Reloads the collapsed rows and columns saved with a layout. It does nothing for a null
        /// view model, for a layout without a positive Id, or when no bytes were stored. Errors go
        /// to the logging overload that takes a logging level.
        /// </summary>
        public static void RestoreCollapsedState(PivotGridControl pivotGrid, LayoutViewModel vm, ILoggingService logger, string loggingLevel) {
            try {
                if(vm == null) { return; }
                if(vm.Id > 0) {
                    if(vm.CollapsedStateStream != null && vm.CollapsedStateStream.Length > 0) {
                        // RemoveOldColumns is set before loading so the collapsed-state load runs
                        // with that option.
                        pivotGrid.OptionsLayout.Columns.RemoveOldColumns = true;
                        var stream = new System.IO.MemoryStream(vm.CollapsedStateStream);
                        pivotGrid.LoadCollapsedStateFromStream(stream);
                    }
                }
            } catch(Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false );
            }
        }
       
    }
}
