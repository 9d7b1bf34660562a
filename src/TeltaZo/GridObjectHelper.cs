/*
 * Builds DevExpress grid columns for a container type from a dictionary of field definition
 * attributes whose keys are slash-separated paths under prefix. Init(GridControl) sets up the
 * navigator and a Remove handler, then calls Init(GridView), which sets view options, attaches the
 * view handlers once, rebuilds the columns through setupColumns and solve, and finally calls
 * Refresh to reload the combo lists. Callers must set prefix and vFieldsAttributes before Init,
 * because without them no columns are produced. The editors of old columns are kept in
 * editorsCache and reused by rebuilt columns. Optional auto-height resizes the column header panel
 * to fit the tallest caption.
 */
using AppleUtil;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace TeltaZo
{
    /// <summary>
    /// One helper serves one container type and one grid view at a time; the view, the editor cache
    /// and the event flags are instance state shared by every Init call.
    /// </summary>
    public class GridObjectHelper
    {
        /// <summary>
        /// Joins prefix, group names and field names both when keys of vFieldsAttributes are
        /// matched and when resultName is built.
        /// </summary>
        const string field_PathSeparator = "/";
        const string ItemPropertyName = "Item";
        const string CaptionUnitSeparator = " ";
        /// <summary>
        /// Placeholder order is group, field, element number: group "Pieces", field "Length" and
        /// index 0 give "Pieces[1]/Length".
        /// </summary>
        const string IndexedFieldFormat = "{0}[{2}]/{1}";
        /// <summary>
        /// A column with this field name gets the skin's control colors in GridView_RowCellStyle,
        /// never opens an editor (GridView_ShowingEditor) and gets no ColumnEdit in solve.
        /// </summary>
        const string ReadOnlyFieldName = "ReadOnlyField";
        const string NumberMaskBase = "n";
        const string MaskUnitSeparator = " ";

        /// <summary>
        /// Filter on resultName: when non-empty, only listed names get columns; an empty set lets
        /// every name through.
        /// </summary>
        public HashSet<string> vAccept =new HashSet<string>();
        /// <summary>
        /// Checked together with vAccept, so a name in both sets is rejected; an empty set rejects
        /// nothing.
        /// </summary>
        public HashSet<string> vReject = new HashSet<string>();

        /// <summary>
        /// Keys are full paths such as "Part/Pieces/Length"; solve only reads keys that start with
        /// the current path prefix.
        /// </summary>
        public Dictionary<string, AutoFieldsControl.DataDefinitionAttribute> vFieldsAttributes;
        public Dictionary<string, AutoFieldsControl.ClassDefinitionAttribute> vClassesAttributes;

        /// <summary>
        /// Number of elements each expandable group is expanded into; solve clamps it with
        /// Math.Max(…, 0), so zero or a negative value turns expansion off.
        /// </summary>
        public int expandGrupsCount = Convert.ToInt32(Defs.Null);

        Type containerType = null;
        DevExpress.XtraGrid.GridControl gridControl = null;
        GridView gridView = null;
        /// <summary>
        /// Guards the view handlers in Init(GridView); it is set on the first call, so later calls,
        /// even with another view, attach nothing more.
        /// </summary>
        bool eventsAttached = false;
        /// <summary>
        /// Separate guard for the navigator ButtonClick handler, so repeated Init(GridControl)
        /// calls do not stack Remove handlers.
        /// </summary>
        bool gridEventsAttached = false;
        bool _canAdd;
        bool _canDelete;
        bool _hideNewRow;
        string _prefix;

        /// <summary>
        /// Passed to UnitsUti.scale for number fields that have a unitType, giving the factor
        /// applied to their bounds and decimals.
        /// </summary>
        public Dictionary<object, double> vScale;

        AutoFieldsControl.OnPopulateSelectEvent onPopulateSelect;
        OnDefaultValueEvent onDefaultValue;
        FocusedRowChangedHandler onFocusedRowChanged;

        /// <summary>
        /// Maps a field name or result name to the editor of a column built earlier; setupColumns
        /// fills it before clearing the columns and nothing removes entries, so editors live across
        /// rebuilds.
        /// </summary>
        Dictionary<string, RepositoryItem> editorsCache = new Dictionary<string, RepositoryItem>();
        /// <summary>
        /// The type is only read by reflection; if it carries NotVisibleAttribute, both Init
        /// overloads return without touching the grid.
        /// </summary>
        public GridObjectHelper(Type type) {
            containerType = type;
        }
        /// <summary>
        /// Read only inside Init, to set the navigator Append button, AllowAddRows and the new item
        /// row; set it before Init, or call Init again after changing it.
        /// </summary>
        public bool canAdd {
            get {
                return _canAdd;
            }
            set {
                _canAdd = value;
            }
        }
        /// <summary>
        /// Read only inside Init, for the navigator Remove button and AllowDeleteRows.
        /// </summary>
        public bool canDelete {
            get {
                return _canDelete;
            }
            set {
                _canDelete = value;
            }
        }
        /// <summary>
        /// Only matters when canAdd is true: it then hides the top new item row while adding stays
        /// allowed.
        /// </summary>
        public bool hideNewRow {
            get {
                return _hideNewRow;
            }
            set {
                _hideNewRow = value;
            }
        }

        /// <summary>
        /// Root of the attribute paths; an empty prefix makes solve return, so the grid ends up
        /// with no columns.
        /// </summary>
        public string prefix {
            get {
                return _prefix;
            }
            set {
                _prefix = value;
            }
        }

        bool _ignoreMainClass;
        /// <summary>
        /// When true, setupColumns ignores the container's ClassDefinitionAttribute name even if
        /// useAsNamePrefix is set, so paths are matched directly under prefix.
        /// </summary>
        public bool ignoreMainClass {
            get {
                return _ignoreMainClass;
            }
            set {
                _ignoreMainClass = value;
            }
        }

        bool _readOnly;
        /// <summary>
        /// Applied in Init to the view as a whole, as ReadOnly, not Editable, and without focused
        /// cell highlighting.
        /// </summary>
        public bool readOnly {
            get {
                return _readOnly;
            }
            set {
                _readOnly = value;
            }
        }

        bool _useNavigator;
        /// <summary>
        /// Read in Init(GridControl) only; the embedded navigator and its button setup depend on
        /// it.
        /// </summary>
        public bool UseNavigator {
            get {
                return _useNavigator;
            }
            set {
                _useNavigator = value;
            }
        }

        /// <summary>
        /// Needs the view set by Init. Only the first column with that exact field name changes,
        /// and an unknown name does nothing; number columns of an expanded group carry names such
        /// as "Pieces[1]/Length".
        /// </summary>
        public void ReadOnly(string fieldname, bool @readonly) {
            GridColumn gc = gridView.Columns.FirstOrDefault(x => x.FieldName == fieldname);
            if (gc == null) {
                return;
            }
            gc.OptionsColumn.ReadOnly = @readonly;
        }

        /// <summary>
        /// Entry point for a grid control; a main view that is not a GridView leaves the helper
        /// without columns.
        /// </summary>
        public void Init(DevExpress.XtraGrid.GridControl grid) {
            if(ReflectUti.HasAttribute<NotVisibleAttribute>(containerType)||grid == null)
                return;
            gridControl = grid;
            gridView = (grid.MainView as GridView);
            if (gridView == null)
                return;
            // The button visibility below mirrors canAdd and canDelete; Edit is hidden while
            // EndEdit and CancelEdit are shown.
            grid.UseEmbeddedNavigator = this.UseNavigator;
            if (this.UseNavigator) {
                grid.EmbeddedNavigator.Buttons.Append.Visible = this.canAdd;
                grid.EmbeddedNavigator.Buttons.Remove.Visible = this.canDelete;
                grid.EmbeddedNavigator.Buttons.Edit.Visible = false;
                grid.EmbeddedNavigator.Buttons.EndEdit.Visible = true;
                grid.EmbeddedNavigator.Buttons.CancelEdit.Visible = true;
            }
            // The grid's handler has its own flag, so the Init(gridView) call below still attaches
            // the view's handlers (RowCellStyle, ShowingEditor and FocusedRowChanged).
            if (!gridEventsAttached) {
                gridEventsAttached = true;
                // The focused view check keeps this helper's Remove logic from running when
                // another view of the same grid (for example a detail view) has focus. Setting
                // e.Handled stops the navigator's own remove after the selected rows are deleted.
                grid.EmbeddedNavigator.ButtonClick += (object sender, NavigatorButtonClickEventArgs e) => {
                    if (grid.FocusedView != gridView) {
                        return;
                    }
                    if (e.Button.ButtonType == NavigatorButtonType.Remove) {
                        gridView.DeleteSelectedRows();
                        gridView.RefreshData();
                        e.Handled = true;
                    }
                };
            }
            // After the columns are built, the loop below gives them visible indexes 0, 1, 2… in
            // collection order, which replaces the index values that solve copied from the
            // attributes.
            Init(gridView);
            int visibleIndex = 0;
            foreach (GridColumn item in gridView.Columns) {
                item.VisibleIndex = visibleIndex;
                visibleIndex++;
            }
        }

        /// <summary>
        /// Can also be called directly for a view; every call rebuilds all columns and reloads the
        /// combo lists, but only the first call attaches the view handlers.
        /// </summary>
        public void Init(GridView view) {
            if (ReflectUti.HasAttribute<NotVisibleAttribute>(containerType) || view == null)
                return;
            gridView = view;
            view.OptionsCustomization.AllowColumnMoving = true;
            view.OptionsCustomization.AllowFilter = true;
            view.OptionsCustomization.AllowGroup = false;
            view.OptionsCustomization.AllowQuickHideColumns = false;
            view.OptionsFind.AlwaysVisible = false;
            // A new item row at the top is shown only when adding is allowed and not hidden.
            view.OptionsView.NewItemRowPosition = (this.canAdd && !this.hideNewRow) ? NewItemRowPosition.Top
                                                                                    : NewItemRowPosition.None;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsBehavior.AllowAddRows = this.canAdd ? DefaultBoolean.True : DefaultBoolean.False;
            view.OptionsBehavior.AllowDeleteRows = this.canDelete ? DefaultBoolean.True : DefaultBoolean.False;
            view.OptionsBehavior.ReadOnly = this.readOnly;
            view.OptionsBehavior.Editable = !this.readOnly;
            view.OptionsSelection.EnableAppearanceFocusedCell = !this.readOnly;
            view.OptionsView.ColumnAutoWidth = false;
            view.OptionsMenu.EnableColumnMenu = true;
            view.OptionsMenu.EnableFooterMenu = false;
            view.OptionsMenu.ShowAddNewSummaryItem = DefaultBoolean.False;
            view.OptionsView.ShowVerticalLines = DefaultBoolean.Default;
            if (!eventsAttached) {
                eventsAttached = true;
                view.RowCellStyle += GridView_RowCellStyle;
                view.ShowingEditor += GridView_ShowingEditor;
                // The lambda checks the subscriber list at each event, so handlers added after
                // Init still receive the focused row.
                view.FocusedRowChanged += (object sender, FocusedRowChangedEventArgs e) => {
                    FocusedRowChangedHandler focusedRowChangedHandler = this.onFocusedRowChanged;
                    if(focusedRowChangedHandler == null) {
                        return;
                    }
                    FocusedRowChangedArgs args = new FocusedRowChangedArgs {
                        row = view.GetFocusedRow()
                    };
                    focusedRowChangedHandler(this, args);
                };
            }
            // setupColumns must run before Refresh, since Refresh only touches the image combo
            // columns that setupColumns creates.
            setupColumns();
            Refresh();
        }
        /// <summary>
        /// Rebuilds the list of every image combo column from the SelectDefinitionAttribute kept in
        /// the column's Tag, then reloads the rows; call it when the source of those lists changes.
        /// Before Init it does nothing.
        /// </summary>
        public void Refresh() {
            if (gridView == null)
                return;
            foreach (GridColumn item in gridView.Columns) {
                RepositoryItemImageComboBox comboItem = item.ColumnEdit as RepositoryItemImageComboBox;
                if (comboItem != null) {
                    comboItem.Items.Clear();
                    SelectionList(item.Tag as AutoFieldsControl.SelectDefinitionAttribute, comboItem);
                }
            }
            gridView.RefreshData();
        }

        /// <summary>
        /// Subscribers fill select lists in SelectionList; when none are set,
        /// AutoFieldsControl.onPopulateSelectDefault is used instead.
        /// </summary>
        public event AutoFieldsControl.OnPopulateSelectEvent OnPopulateSelect {
            add {
                onPopulateSelect = (AutoFieldsControl.OnPopulateSelectEvent)Delegate.Combine(onPopulateSelect, value);
            }
            remove {
                onPopulateSelect = (AutoFieldsControl.OnPopulateSelectEvent)Delegate.Remove(onPopulateSelect, value);
            }
        }

        public event OnDefaultValueEvent OnDefaultValue {
            add {
                onDefaultValue = (OnDefaultValueEvent)Delegate.Combine(onDefaultValue, value);
            }
            remove {
                onDefaultValue = (OnDefaultValueEvent)Delegate.Remove(onDefaultValue, value);
            }
        }

        /// <summary>
        /// Does nothing without vFieldsAttributes; otherwise it caches the current editors, clears
        /// all columns and rebuilds them from the container type.
        /// </summary>
        private void setupColumns() {
            if (vFieldsAttributes == null)
                return;
            // keep the editors of the current columns, so that rebuilt columns can reuse them
            foreach (GridColumn item in gridView.Columns) {
                if (!UtilUti.emptyString(item.FieldName)) {
                    if (item.ColumnEdit != null)
                        editorsCache[item.FieldName] = item.ColumnEdit;
                }
            }
            // Every column, including any added by hand, is removed here; only their editors
            // survive through editorsCache.
            gridView.Columns.Clear();
            Stack<string> aoStackNames = new Stack<string>();
            // With useAsNamePrefix the class name becomes the first path level, so keys are
            // matched under "prefix/ClassName/" instead of "prefix/".
            if (ReflectUti.HasAttribute<AutoFieldsControl.ClassDefinitionAttribute>(containerType)) {
                AutoFieldsControl.ClassDefinitionAttribute aClassATT = ReflectUti.Attribute<AutoFieldsControl.ClassDefinitionAttribute>(containerType);
                if (!this.ignoreMainClass && aClassATT.useAsNamePrefix) {
                    aoStackNames.Push(aClassATT.name);
                }
            }
            // The class stack is passed through solve and its recursion but never read in the
            // shown code.
            Stack<AutoFieldsControl.ClassDefinitionAttribute> aoStackClasses = new Stack<AutoFieldsControl.ClassDefinitionAttribute>();
            solve(containerType, aoStackClasses, aoStackNames);
        }

        /// <summary>
        /// Builds a column with a centered, wrapping header and a translated caption; an empty
        /// label returns null and the caller skips the field. Number fields whose unit targets the
        /// label get it appended, so "Length" with unit "mm" gives "Length mm".
        /// </summary>
        private GridColumn createColumn(AutoFieldsControl.DataDefinitionAttribute vField) {
            if (UtilUti.emptyString(vField.label)) return null;
            GridColumn newColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            newColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            newColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            newColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            newColumn.AppearanceHeader.Options.UseTextOptions = true;
            newColumn.Caption = UtilUti.translate(vField.label);
            AutoFieldsControl.NumberDefinitionAttribute numberField = vField as AutoFieldsControl.NumberDefinitionAttribute;
            if (numberField != null) {
                if (!UtilUti.emptyString(numberField.measureUnit) && numberField.unitTarget == AutoFieldsControl.ShowUnitTarget.Label) {
                    newColumn.Caption = newColumn.Caption + CaptionUnitSeparator + numberField.measureUnit;
                }
            }
            newColumn.ToolTip = newColumn.Caption;
            // A disabled field makes only its column read-only; the editor is also disabled by the
            // caller.
            newColumn.OptionsColumn.ReadOnly = !vField.enabled;
            return newColumn;
        }

        /// <summary>
        /// Makes columns for every key under the current path, recursing into expandable groups
        /// once per element; index keeps its int.MaxValue default at the top level and is 0 to
        /// expandGrupsCount-1 in the recursive calls.
        /// </summary>
        void solve(Type container, Stack<AutoFieldsControl.ClassDefinitionAttribute> vClassStack, Stack<string> vSubPathStack, int index = int.MaxValue) {
            if (ReflectUti.HasAttribute<NotVisibleAttribute>(container)) return;
            if (UtilUti.emptyString(prefix) || vFieldsAttributes == null) return;
            // Only the top of the name stack is used: prefix "Part" with an empty stack gives
            // "Part/", and with "Pieces" on top gives "Part/Pieces/".
            string pathPrefix = (vSubPathStack.Count == 0 ? prefix : prefix + field_PathSeparator + vSubPathStack.Peek()) + field_PathSeparator;
            // Local to each call, so every group is expanded once per call even though all its
            // fields have keys that start with it.
            HashSet<string> expandedGroups = new HashSet<string>();
            // Keys deeper than one level also match; for "Part/Pieces/Length" under "Part/" the
            // relative name is "Pieces/Length", and the group branch below deals with it.
            foreach (string vFieldName in vFieldsAttributes.Keys.Where(x => x.StartsWith(pathPrefix))) {
                string vFieldNameRelative = vFieldName.Substring(pathPrefix.Length);
                if (Math.Max(expandGrupsCount, 0) > 0) {
                    if (UtilUti.emptyString(index)) {
                        // a field inside an expandable group is shown once for every element of the group
                        int indexArrayStart = vFieldNameRelative.IndexOf('/');
                        if (indexArrayStart >= 0) {
                            string groupName = vFieldNameRelative.Substring(0, indexArrayStart);
                            if (expandedGroups.Contains(groupName))
                                continue;
                            expandedGroups.Add(groupName);
                            MemberInfo groupMember = ReflectUti.GetMember(container, groupName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            // The group is already recorded, so a group without
                            // BindingExpandableAttribute is skipped for all its keys, not only the
                            // first one.
                            if ((groupMember != null ? ReflectUti.Attribute<BindingExpandableAttribute>(groupMember) : null) == null)
                                continue;
                            // The element type is read from the "Item" indexer property of the
                            // group member's own collection type (List<Piece> gives Piece); that
                            // type must expose such a property, otherwise GetProperty returns null
                            // and this line throws.
                            Type subContainer = groupMember.GetMemberType().GetProperty(ItemPropertyName).PropertyType;
                            // Pushing the group name makes the recursive call match keys under
                            // "prefix/…/Pieces/"; the Pop restores the stack for the remaining
                            // keys.
                            vSubPathStack.Push(groupName);
                            for (int i = 0; i < expandGrupsCount; i += 1)
                                solve(subContainer, vClassStack, vSubPathStack, i);
                            vSubPathStack.Pop();
                            continue;
                        }
                    }
                }
                // member can be null when the relative name matches no member; dummy fields skip
                // the NotVisible check and still get columns.
                AutoFieldsControl.DataDefinitionAttribute vField = vFieldsAttributes[vFieldName];
                MemberInfo member = ReflectUti.GetMember(container, vFieldNameRelative, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (!vField.isDummy && ReflectUti.HasAttribute<NotVisibleAttribute>(member))
                    continue;

                // The four blocks below run one after another, not as else-if; a continue inside
                // one skips the rest for this key.
                AutoFieldsControl.StringDefinitionAttribute aStringAttrib = vField as AutoFieldsControl.StringDefinitionAttribute;
                if (aStringAttrib != null && aStringAttrib.visible) {
                    // An explicit name wins over the member name; with more than one level on the
                    // stack (a class name plus a group), the group name is put in front, giving
                    // "Pieces/Length" unless noPrefixName is set.
                    string resultName = aStringAttrib.name ?? (member != null ? member.memberName() : string.Empty);
                    if (vSubPathStack.Count > 1 && !aStringAttrib.noPrefixName)
                        resultName = vSubPathStack.Peek() + field_PathSeparator + resultName;
                    if ((vAccept.Count > 0 && !vAccept.Contains(resultName)) || (vReject.Count > 0 && vReject.Contains(resultName))) continue;

                    GridColumn nc = createColumn(aStringAttrib);
                    if (nc == null) continue;
                    // Only the number block below adds the element number to the field name;
                    // string, select and check columns keep the relative name.
                    nc.FieldName = vFieldNameRelative;
                    nc.ToolTip = UtilUti.translate(aStringAttrib.tooltip);
                    RepositoryItem cachedItem = null;
                    // The exact field name is looked up first, then the result name; a cached
                    // editor is reused whatever its type.
                    if (editorsCache.ContainsKey(nc.FieldName)) {
                        cachedItem = editorsCache[nc.FieldName];
                    } else if (editorsCache.ContainsKey(resultName)) {
                        cachedItem = editorsCache[resultName];
                    }
                    RepositoryItem eItem = cachedItem ?? new RepositoryItemTextEdit();
                    // MaxLength only reaches the editor when it is a text edit; a cached editor of
                    // another kind keeps its own settings.
                    if (aStringAttrib.maxLength > 0) {
                        RepositoryItemTextEdit fItem = eItem as RepositoryItemTextEdit;
                        if (fItem != null) {
                            fItem.MaxLength = aStringAttrib.maxLength;
                        }
                    }
                    eItem.Enabled = aStringAttrib.enabled;
                    nc.ColumnEdit = eItem;
                    nc.Width = aStringAttrib.columnSize;
                    nc.Tag = aStringAttrib;
                    nc.Visible = true;
                    // This index survives only when Init(GridView) is called directly;
                    // Init(GridControl) renumbers all columns afterwards.
                    nc.VisibleIndex = aStringAttrib.index;
                    gridView.Columns.Add(nc);
                }

                AutoFieldsControl.NumberDefinitionAttribute aNumberAttrib = vField as AutoFieldsControl.NumberDefinitionAttribute;
                if (aNumberAttrib != null && aNumberAttrib.visible) {
                    string resultName = aNumberAttrib.name ?? (member != null ? member.memberName() : string.Empty);
                    if (vSubPathStack.Count > 1 && !aNumberAttrib.noPrefixName)
                        resultName = vSubPathStack.Peek() + field_PathSeparator + resultName;
                    if ((vAccept.Count > 0 && !vAccept.Contains(resultName)) || (vReject.Count > 0 && vReject.Contains(resultName))) continue;

                    GridColumn nc = createColumn(aNumberAttrib);
                    if (nc == null) continue;
                    nc.FieldName = vFieldNameRelative;
                    // For index 0, group "Pieces" and field "Length", the name becomes
                    // "Pieces[1]/Length" and the caption "Length1", with no space before the
                    // number.
                    if (!UtilUti.emptyString(index)) {
                        // element of an expanded group: the field name and caption carry the element number
                        nc.FieldName = string.Format(IndexedFieldFormat, vSubPathStack.Peek(), nc.FieldName, index + 1);
                        nc.Caption = nc.Caption + (index + 1);
                    }
                    nc.ToolTip = UtilUti.translate(aNumberAttrib.tooltip);
                    // The ReadOnlyField column keeps the view's default editor, and its editor is
                    // cancelled anyway in GridView_ShowingEditor.
                    if (nc.FieldName != ReadOnlyFieldName) {
                        RepositoryItem cachedItem = null;
                        if (editorsCache.ContainsKey(nc.FieldName)) {
                            cachedItem = editorsCache[nc.FieldName];
                        } else if (editorsCache.ContainsKey(resultName)) {
                            cachedItem = editorsCache[resultName];
                        }
                        RepositoryItem eItem = cachedItem ?? new RepositoryItemSpinEdit();
                        RepositoryItemSpinEdit ring = eItem as RepositoryItemSpinEdit;
                        if (ring != null) {
                            // A unit type takes its factor from vScale; otherwise the attribute's
                            // fixed scale is used.
                            double vSc = aNumberAttrib.unitType != null ? UnitsUti.scale(aNumberAttrib.unitType, vScale) : aNumberAttrib.scale;
                            // Unset decimals default to 2 before countDecimals combines them with
                            // the scale. The spin step follows: 3 decimals give 0.001, 0 decimals
                            // give 1 and an integer editor.
                            int aDecimals2 = NumberUti.countDecimals(UtilUti.emptyString(aNumberAttrib.decimals) ? 2 : aNumberAttrib.decimals, vSc, false);
                            ring.Increment = (decimal)Math.Pow(10, -aDecimals2);
                            ring.IsFloatValue = (aDecimals2 > 0);
                            if (!UtilUti.emptyString(aNumberAttrib.min)) {
                                // Bounds are stored unscaled and multiplied here: min 0.5 with a
                                // factor of 1000 gives 500 in the editor.
                                ring.MinValue = (decimal)(aNumberAttrib.min * vSc);
                            }
                            if (!UtilUti.emptyString(aNumberAttrib.max)) {
                                ring.MaxValue = (decimal)(aNumberAttrib.max * vSc);
                            }
                            string mask = NumberMaskBase;
                            if (aDecimals2 > 0) {
                                // With 3 decimals the mask becomes "n3" followed by an optional
                                // unit suffix when the unit is meant for the editor instead of the
                                // caption.
                                mask = mask + aDecimals2;
                            }
                            if (!UtilUti.emptyString(aNumberAttrib.measureUnit) && aNumberAttrib.unitTarget == AutoFieldsControl.ShowUnitTarget.Field) {
                                mask = mask + MaskUnitSeparator + aNumberAttrib.measureUnit;
                            }
                            // The same mask also formats the value shown in the cell when it is
                            // not being edited.
                            ring.Mask.EditMask = mask;
                            ring.Mask.UseMaskAsDisplayFormat = true;
                        }
                        eItem.Enabled = aNumberAttrib.enabled;
                        eItem.Tag = member;
                        nc.ColumnEdit = eItem;
                    }
                    nc.Width = aNumberAttrib.columnSize;
                    nc.Tag = aNumberAttrib;
                    nc.Visible = true;
                    nc.VisibleIndex = aNumberAttrib.index;
                    gridView.Columns.Add(nc);
                }

                AutoFieldsControl.SelectDefinitionAttribute aSelectAttrib = vField as AutoFieldsControl.SelectDefinitionAttribute;
                if (aSelectAttrib != null && aSelectAttrib.visible) {
                    string resultName = aSelectAttrib.name ?? (member != null ? member.memberName() : string.Empty);
                    if (vSubPathStack.Count > 1 && !aSelectAttrib.noPrefixName)
                        resultName = vSubPathStack.Peek() + field_PathSeparator + resultName;
                    if ((vAccept.Count > 0 && !vAccept.Contains(resultName)) || (vReject.Count > 0 && vReject.Contains(resultName))) continue;

                    GridColumn nc = createColumn(aSelectAttrib);
                    if (nc == null) continue;
                    nc.FieldName = vFieldNameRelative;
                    nc.ToolTip = UtilUti.translate(aSelectAttrib.tooltip);
                    RepositoryItem cachedItem = null;
                    if (editorsCache.ContainsKey(nc.FieldName)) {
                        cachedItem = editorsCache[nc.FieldName];
                    } else if (editorsCache.ContainsKey(resultName)) {
                        cachedItem = editorsCache[resultName];
                    }
                    // New select editors are image combo boxes; a cached one of another type skips
                    // the list setup below.
                    RepositoryItem eItem = cachedItem ?? new RepositoryItemImageComboBox();
                    eItem.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
                    RepositoryItemImageComboBox asSelectition = eItem as RepositoryItemImageComboBox;
                    // The translated empty text shows when the value is null; the same text
                    // becomes the first list entry in SelectionList.
                    eItem.NullText = UtilUti.translate(aSelectAttrib.emptyString);
                    eItem.Enabled = aSelectAttrib.enabled;
                    // SelectionList and Refresh read this member back to find the field's
                    // attribute and type, so it must be set before the list is filled.
                    eItem.Tag = member;
                    // The handler is taken off before it is added, so a cached editor reused across
                    // rebuilds has it once.
                    eItem.EditValueChanged -= new System.EventHandler(SelectValueChanged);
                    eItem.EditValueChanged += new System.EventHandler(SelectValueChanged);
                    if (asSelectition != null) {
                        asSelectition.ShowDropDown = ShowDropDown.SingleClick;
                        asSelectition.TextEditStyle = TextEditStyles.DisableTextEditor;
                        // Null input is allowed only when the attribute defines an empty entry
                        // text.
                        asSelectition.AllowNullInput = UtilUti.emptyString(aSelectAttrib.emptyString) ? DefaultBoolean.False : DefaultBoolean.True;
                        SelectionList(aSelectAttrib, asSelectition);
                    }
                    nc.ColumnEdit = eItem;
                    nc.Width = aSelectAttrib.columnSize;
                    nc.Tag = aSelectAttrib;
                    nc.Visible = true;
                    nc.VisibleIndex = aSelectAttrib.index;
                    gridView.Columns.Add(nc);
                }

                AutoFieldsControl.CheckDefinitionAttribute aCheckAttrib = vField as AutoFieldsControl.CheckDefinitionAttribute;
                if (aCheckAttrib != null && aCheckAttrib.visible) {
                    string resultName = aCheckAttrib.name ?? (member != null ? member.memberName() : string.Empty);
                    if (vSubPathStack.Count > 1 && !aCheckAttrib.noPrefixName)
                        resultName = vSubPathStack.Peek() + field_PathSeparator + resultName;
                    if ((vAccept.Count > 0 && !vAccept.Contains(resultName)) || (vReject.Count > 0 && vReject.Contains(resultName))) continue;

                    GridColumn nc = createColumn(aCheckAttrib);
                    if (nc == null) continue;
                    nc.FieldName = vFieldNameRelative;
                    nc.ToolTip = UtilUti.translate(aCheckAttrib.tooltip);
                    RepositoryItem cachedItem = null;
                    if (editorsCache.ContainsKey(nc.FieldName)) {
                        cachedItem = editorsCache[nc.FieldName];
                    } else if (editorsCache.ContainsKey(resultName)) {
                        cachedItem = editorsCache[resultName];
                    }
                    // Check columns get a check editor unless a cached editor exists for the name.
                    RepositoryItem eItem = cachedItem ?? new RepositoryItemCheckEdit();
                    eItem.Enabled = aCheckAttrib.enabled;
                    nc.ColumnEdit = eItem;
                    nc.Width = aCheckAttrib.columnSize;
                    nc.Tag = aCheckAttrib;
                    nc.Visible = true;
                    nc.VisibleIndex = aCheckAttrib.index;
                    gridView.Columns.Add(nc);
                }
            }
        }

        /// <summary>
        /// Fills a combo in three steps: the populate handler (own subscribers, else the static
        /// default) may add items; if the list is still empty and the member is an enum, one item
        /// per enum name is added; then an entry with DBNull value and the translated empty text is
        /// put first.
        /// </summary>
        private void SelectionList(AutoFieldsControl.SelectDefinitionAttribute att, RepositoryItemImageComboBox asSelectition) {
            MemberInfo p = asSelectition.Tag as MemberInfo;
            if (ReflectUti.HasAttribute<NotVisibleAttribute>(p))
                return;
            // The column's attribute is used when given; otherwise the attribute is read from the
            // member in the editor's Tag.
            AutoFieldsControl.SelectDefinitionAttribute selectAttribute = att ?? ReflectUti.Attribute<AutoFieldsControl.SelectDefinitionAttribute>(p);
            AutoFieldsControl.OnPopulateSelectEvent populateSelect = onPopulateSelect ?? AutoFieldsControl.onPopulateSelectDefault;
            if (populateSelect != null) {
                AutoFieldsControl.OnPopulateSelectArgs u = new AutoFieldsControl.OnPopulateSelectArgs {
                    name = selectAttribute.selectName,
                    select = asSelectition
                };
                // Subscribers find the list by selectName and fill the combo passed in the args.
                populateSelect(this, u);
            }
            if (asSelectition.Items.Count == 0) {
                if (p.GetMemberType().IsEnum) {
                    asSelectition.Items.Clear();
                    string[] names = Enum.GetNames(p.GetMemberType());
                    for (int vI = 0; vI < names.Length; vI++) {
                        string n = names[vI];
                        // Each name is parsed back to its enum value; the item text is the value's
                        // ToString, not translated.
                        Enum enumMember = (Enum)Enum.Parse(p.GetMemberType(), n);
                        ImageComboBoxItem item = new ImageComboBoxItem();
                        item.Description = enumMember.ToString();
                        item.Value = enumMember;
                        asSelectition.Items.Add(item);
                    }
                }
            }
            if (!UtilUti.emptyString(selectAttribute.emptyString)) {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Description = UtilUti.translate(selectAttribute.emptyString);
                // DBNull lets the empty entry clear the bound value.
                item.Value = DBNull.Value;
                asSelectition.Items.Insert(0, item);
            }
        }

        /// <summary>
        /// Sizes the header panel now and then on width, size and position changes. The handler
        /// additions are not guarded, so each call adds another subscription and each Disable
        /// removes one.
        /// </summary>
        public void EnableColumnPanelAutoHeight() {
            UpdateColumnPanelHeight();
            AttachColumnPanelHandlers();
        }

        private void AttachColumnPanelHandlers() {
            gridView.ColumnWidthChanged += GridView_ColumnWidthChanged;
            gridView.GridControl.SizeChanged += GridControl_SizeChanged;
            gridView.ColumnPositionChanged += GridView_ColumnPositionChanged;
        }

        private void GridView_ColumnPositionChanged(object sender, System.EventArgs e) {
            // BeginInvoke queues the update on the control's message loop, so it runs after the
            // position change event has returned.
            IAsyncResult vResult = gridView.GridControl.BeginInvoke(new System.Windows.Forms.MethodInvoker(UpdateColumnPanelHeight));
        }

        private void GridControl_SizeChanged(object sender, System.EventArgs e) {
            UpdateColumnPanelHeight();
        }

        private void GridView_ColumnWidthChanged(object sender, ColumnEventArgs e) {
            UpdateColumnPanelHeight();
        }

        /// <summary>
        /// The header panel height becomes the tallest header among all columns, hidden ones
        /// included; with no columns it is set to 0.
        /// </summary>
        void UpdateColumnPanelHeight() {
            GridViewInfo avi = gridView.GetViewInfo() as GridViewInfo;
            int newH = 0;
            for(int i = 0; i < gridView.Columns.Count; ++i) {
                newH = System.Math.Max(GetColumnHeaderHeight(avi, gridView.Columns[i]), newH);
            }
            gridView.ColumnPanelRowHeight = newH;
        }

        private int GetColumnHeaderHeight(GridViewInfo avi, GridColumn ac) {
            // Columns without laid-out header info get a temporary info args with a glyph, a
            // filter button when the view shows one, the header appearance and a caption area 20
            // pixels narrower than the column.
            GridColumnInfoArgs ai = avi.ColumnsInfo[ac];
            if(ai == null) {
                avi.GInfo.AddGraphics(null);
                ai = new GridColumnInfoArgs(avi.GInfo.Cache, (GridColumn)null);
                try {
                    ai.InnerElements.Add(new DrawElementInfo(new GlyphElementPainter(), new GlyphElementInfoArgs(avi.View.Images, 0, (Image)null), StringAlignment.Near));
                    if(avi.View.CanShowFilterButton((GridColumn)null)) {
                        DrawElementInfo di = ai.InnerElements.Add(avi.Painter.ElementsPainter.FilterButton, new GridFilterButtonInfoArgs());
                    }
                    ai.SetAppearance(avi.PaintAppearance.HeaderPanel);
                    ai.Caption = ac.Caption;
                    ai.CaptionRect = new Rectangle(0, 0, ac.VisibleWidth - 20, 17);
                } finally {
                    avi.GInfo.ReleaseGraphics();
                }
            }
            // A separate graphics context is used for measuring and released before returning.
            GraphicsInfo ag = new GraphicsInfo();
            ag.AddGraphics(null);
            ai.Cache = ag.Cache;
            bool canDrawMore = true;
            Size captionSize = CalcCaptionTextSize(ag.Cache, ai, ac.GetCaption());
            // The height is the larger of the inner elements and the caption text, and the width
            // is their sum; the painter then adds the header's borders and padding to give the
            // full bounds.
            Size a = ai.InnerElements.CalcMinSize(ag.Graphics, ref canDrawMore);
            a.Height = System.Math.Max(a.Height, captionSize.Height);
            a.Width = a.Width + captionSize.Width;
            if(avi.Painter != null) {
                Rectangle bounds = avi.Painter.ElementsPainter.Column.CalcBoundsByClientRectangle(ai, new Rectangle(Point.Empty, a));
                a = bounds.Size;
            }
            ag.ReleaseGraphics();
            return a.Height;
        }

        /// <summary>
        /// Measures the caption wrapped to the caption rectangle's width and adds one pixel to each
        /// side of the size.
        /// </summary>
        Size CalcCaptionTextSize(GraphicsCache cache, HeaderObjectInfoArgs info, string caption) {
            AppearanceObject ap = info.Appearance;
            Rectangle captionRect = info.CaptionRect;
            SizeF textSize = ap.CalcTextSize(cache, caption, captionRect.Width);
            Size sz1 = textSize.ToSize();
            sz1.Height = sz1.Height + 1;
            sz1.Width = sz1.Width + 1;
            return sz1;
        }

        /// <summary>
        /// Removes one subscription of each handler added by EnableColumnPanelAutoHeight; the
        /// current panel height stays as it is.
        /// </summary>
        public void DisableColumnPanelAutoHeight() {
            DetachColumnPanelHandlers();
        }

        private void DetachColumnPanelHandlers() {
            gridView.ColumnWidthChanged -= GridView_ColumnWidthChanged;
            gridView.GridControl.SizeChanged -= GridControl_SizeChanged;
            gridView.ColumnPositionChanged -= GridView_ColumnPositionChanged;
        }

        public event FocusedRowChangedHandler OnFocusedRowChangedHandler {
            add {
                onFocusedRowChanged = (FocusedRowChangedHandler)Delegate.Combine(onFocusedRowChanged, value);
            }
            remove {
                onFocusedRowChanged = (FocusedRowChangedHandler)Delegate.Remove(onFocusedRowChanged, value);
            }
        }

        /// <summary>
        /// Posting right away writes the chosen combo value to the data source without waiting for
        /// the cell to lose focus.
        /// </summary>
        private void SelectValueChanged(object sender, System.EventArgs e) {
            gridView.PostEditor();
        }

        /// <summary>
        /// Colors cells of the ReadOnlyField column with the skin's Control and ControlText colors
        /// so they look like disabled controls.
        /// </summary>
        private static void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            if (e.Column.FieldName == ReadOnlyFieldName) {
                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                Color value = skin.Colors.GetColor("Control");
                Color value2 = skin.Colors.GetColor("ControlText");
                e.Appearance.BackColor = value;
                e.Appearance.ForeColor = value2;
                e.Appearance.Options.UseBackColor = true;
                e.Appearance.Options.UseForeColor = true;
            }
        }

        /// <summary>
        /// Cancelling here stops any editor from opening in the ReadOnlyField column, even when the
        /// view is editable.
        /// </summary>
        private static void GridView_ShowingEditor(object sender, CancelEventArgs e) {
            GridView view = sender as GridView;
            if (view.FocusedColumn != null) {
                if (view.FocusedColumn.FieldName == ReadOnlyFieldName) {
                    e.Cancel = true;
                }
            }
        }

        public class OnDefaultValueArgs : EventArgs {
            public string name;
            public object value;
        }

        /// <summary>
        /// Carries the row object of the newly focused row, read with GetFocusedRow in the
        /// FocusedRowChanged handler.
        /// </summary>
        public class FocusedRowChangedArgs : EventArgs {
            public object row;
        }
        public delegate void FocusedRowChangedHandler(object sender, FocusedRowChangedArgs e);
        public delegate void OnDefaultValueEvent(object sender, OnDefaultValueArgs e);
    }
}
