using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SirioBase;

namespace TeltaZo
{
    public partial class AutoFieldsControl
    {
        /// <summary>
        /// Builds one radio-style check box for a member and files it into the group named by its
        /// label. Returns false when the member is filtered out or hidden, true once the editor is
        /// added to both this.gm and the group list.
        /// </summary>
        private bool UncheckDisk(Stack<AutoFieldsControl.ClassDefinitionAttribute> activeManager, Dictionary<string, AutoFieldsControl.TextFileStack> nameHeader, AutoFieldsControl.RadioDefinitionAttribute messageToken, string nodeHeader, bool currentCaption, int urlHeader, MemberInfo activeColor, object urlPosition)
        {
            // A non-empty this.gs acts as an allow-list, and an empty one lets every name through.
            // Names in this.nameHeader are always skipped.
            if (this.gs.Count > 0 && !this.gs.Contains(nodeHeader))
                return false;
            if (this.nameHeader.Contains(nodeHeader))
                return false;
            // With an object present, only names with an entry in this.gp get an editor. Without
            // an object the lookup below still runs, so this.gp must then hold the name or the
            // indexer throws.
            if (!this.gp.ContainsKey(nodeHeader) && urlPosition != null)
                return false;

            // An entry in this.gp of the same attribute kind replaces the attribute from the
            // member. An entry of another kind is ignored.
            AutoFieldsControl.RadioDefinitionAttribute definitionAttribute = this.gp[nodeHeader] as AutoFieldsControl.RadioDefinitionAttribute;
            if (definitionAttribute != null)
                messageToken = definitionAttribute;
            // Falls back to the static class-level default when no class attribute is on the
            // stack.
            AutoFieldsControl.ClassDefinitionAttribute definitionAttribute1 = DaltaraUti.PeekSecure(activeManager) ?? AutoFieldsControl.activeManager;

            if (!messageToken.visible)
                return false;

            // The member's own group label wins, then the class label. A missing label becomes an
            // empty key, and that group's order is forced to 0.
            string str = messageToken.groupLabel ?? definitionAttribute1.groupLabel ?? string.Empty;
            AutoFieldsControl.TextFileStack textFileStack;
            if (nameHeader.ContainsKey(str))
            {
                textFileStack = nameHeader[str];
            }
            else
            {
                textFileStack = new AutoFieldsControl.TextFileStack { ns = definitionAttribute1, activeManager = string.IsNullOrEmpty(str) ? 0 : messageToken.groupIndex, nr = SirioUti.BuilderQuery(str, true, true, this.hd), nameHeader = definitionAttribute1.size };
                nameHeader[str] = textFileStack;
            }
            // currentCaption and urlHeader are pending separator values. They are copied into this
            // editor's args and then reset, so a separator applies only to the first editor that
            // gets it.
            if (messageToken.beginRow)
                currentCaption = true;

            if (messageToken.separatorSize > 0)
                urlHeader = messageToken.separatorSize;

            AutoFieldsControl.Activity activityEventArg = new AutoFieldsControl.Activity(this){ objs = urlPosition, fi = activeColor, oh = messageToken, fieldName = nodeHeader };
            CheckEdit checkEdit = new CheckEdit();
            checkEdit.Text = string.Empty;
            checkEdit.Tag = activityEventArg;
            checkEdit.ToolTip = SirioUti.BuilderQuery(messageToken.tooltip, true, true, this.hd);
            checkEdit.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit.Properties.RadioGroupIndex = messageToken.groupIndex;
            if (messageToken.nativeLabel && !string.IsNullOrEmpty(messageToken.label))
            {
                checkEdit.Properties.AllowHtmlDraw = DefaultBoolean.True;
                checkEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
                checkEdit.Text = SirioUti.BuilderQuery(messageToken.label, true, true, this.hd);
                // textOnTheRight places the glyph on the near side. A default alignment becomes
                // Far, Center stays Center, and anything else becomes Near.
                checkEdit.Properties.GlyphAlignment = messageToken.textOnTheRight ? HorzAlignment.Near : HorzAlignment.Far;
                checkEdit.Properties.Appearance.TextOptions.HAlignment = messageToken.alignment == default ? HorzAlignment.Far : ((messageToken.alignment == System.Drawing.StringAlignment.Center) ? HorzAlignment.Center : HorzAlignment.Near);
            }
            checkEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
            checkEdit.Enabled = messageToken.enabled;
            checkEdit.EditValueChanged += new EventHandler(this.PrintCommand);
            checkEdit.LostFocus += new EventHandler(this.BuildQueue);
            checkEdit.KeyDown += new KeyEventHandler(this.UncheckDisk);
            activityEventArg.baseControl = checkEdit;
            activityEventArg.oc = messageToken.index;
            // A native label is drawn inside the check box, so no separate label width is reserved
            // and no separate label control is made.
            activityEventArg.nameHeader = (messageToken.nativeLabel ? 0 : messageToken.labelSize);
            activityEventArg.messageToken = messageToken.editSize;
            activityEventArg.of = currentCaption;
            activityEventArg.nodeHeader = urlHeader;
            activityEventArg.urlHeader = messageToken.leftOffsetSize;
            currentCaption = false;
            urlHeader = 0;
            if (!messageToken.nativeLabel)
                activityEventArg.detailsControl = this.UncheckDisk((AutoFieldsControl.DataDefinitionAttribute)messageToken);

            // Finds the first entry with a larger index, so editors sort by index. Equal indexes
            // keep the order in which they were added.
            int index = 0;
            while (index < textFileStack.nt.Count)
            {
                int num = textFileStack.nt[index].oc;
                if (messageToken.index < num)
                    break;
                index++;
            }
            // Runs before the editor is registered, so change handlers are not yet tied to a
            // listed entry.
            activityEventArg.InitTree(go, false);
            this.gm.Add(activityEventArg);
            textFileStack.nt.Insert(index, activityEventArg);
            return true;
        }

        /// <summary>
        /// Builds one drop-down selector for a member and files it into its label group. Returns
        /// false when the member is filtered out or hidden, true once added. An empty selector that
        /// cannot be typed into ends up disabled.
        /// </summary>
        private bool UncheckDisk(Stack<AutoFieldsControl.ClassDefinitionAttribute> activeManager, Dictionary<string, AutoFieldsControl.TextFileStack> nameHeader, AutoFieldsControl.SelectDefinitionAttribute messageToken, string nodeHeader, bool currentCaption, int urlHeader, MemberInfo activeColor, object urlPosition)
        {
            if (this.gs.Count > 0 && !this.gs.Contains(nodeHeader))
                return false;
            if (this.nameHeader.Contains(nodeHeader))
                return false;
            if (!this.gp.ContainsKey(nodeHeader) && urlPosition != null)
                return false;

            // The replacing attribute inherits selectName when it has none, and inherits
            // editEnable when the member's attribute sets it. This changes the stored this.gp
            // entry for later builds too.
            AutoFieldsControl.SelectDefinitionAttribute definitionAttribute = this.gp[nodeHeader] as AutoFieldsControl.SelectDefinitionAttribute;
            if (definitionAttribute != null)
            {
                if (string.IsNullOrEmpty(definitionAttribute.selectName))
                    definitionAttribute.selectName = messageToken.selectName;
                if (messageToken.editEnable)
                    definitionAttribute.editEnable = messageToken.editEnable;
                messageToken = definitionAttribute;
            }
            AutoFieldsControl.ClassDefinitionAttribute definitionAttribute1 = DaltaraUti.PeekSecure(activeManager) ?? AutoFieldsControl.activeManager;

            if (!messageToken.visible)
                return false;

            string str = messageToken.groupLabel ?? definitionAttribute1.groupLabel ?? string.Empty;
            AutoFieldsControl.TextFileStack textFileStack;
            if (nameHeader.ContainsKey(str))
            {
                textFileStack = nameHeader[str];
            }
            else
            {
                textFileStack = new AutoFieldsControl.TextFileStack { ns = definitionAttribute1, activeManager = string.IsNullOrEmpty(str) ? 0 : messageToken.groupIndex, nr = SirioUti.BuilderQuery(str, true, true, this.hd), nameHeader = definitionAttribute1.size };
                nameHeader[str] = textFileStack;
            }
            if (messageToken.beginRow)
                currentCaption = true;

            if (messageToken.separatorSize > 0)
                urlHeader = messageToken.separatorSize;

            AutoFieldsControl.Activity activityEventArg = new AutoFieldsControl.Activity(this){ objs = urlPosition, fi = activeColor, oh = messageToken, fieldName = nodeHeader, oc = messageToken.index, nameHeader = messageToken.labelSize, messageToken = messageToken.editSize, of = currentCaption, nodeHeader = urlHeader, urlHeader = messageToken.leftOffsetSize };
            currentCaption = false;
            urlHeader = 0;
            activityEventArg.detailsControl = this.UncheckDisk((AutoFieldsControl.DataDefinitionAttribute)messageToken);
            ComboBoxEdit comboBoxEdit;
            // Without editEnable an image combo is used: it opens on a single click and cannot be
            // typed into, so only listed values can be picked. The inner check repeats the outer
            // condition and is therefore always true.
            if (!messageToken.editEnable)
            {
                ImageComboBoxEdit editValue = new ImageComboBoxEdit();
                editValue.ToolTip = SirioUti.BuilderQuery(messageToken.tooltip, true, true, this.hd);
                editValue.AllowHtmlTextInToolTip = DefaultBoolean.True;
                editValue.Enabled = messageToken.enabled;
                editValue.Properties.ReadOnly = messageToken.readOnly;
                editValue.Enabled = messageToken.enabled;
                editValue.Properties.AllowNullInput = string.IsNullOrEmpty(messageToken.emptyString) ? DefaultBoolean.False : DefaultBoolean.True;
                editValue.Properties.NullText = SirioUti.BuilderQuery(messageToken.emptyString, true, true, this.hd);
                if (!messageToken.editEnable)
                {
                    editValue.Properties.ShowDropDown = ShowDropDown.SingleClick;
                    editValue.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }
                editValue.KeyDown += new KeyEventHandler(this.BuildQueue);
                editValue.EditValueChanged += new EventHandler(this.PrintCommand);
                editValue.Tag = activityEventArg;
                activityEventArg.baseControl = editValue;
                comboBoxEdit = editValue;
            }
            else
            {
                ComboBoxEdit editValue = new ComboBoxEdit();
                editValue.ToolTip = SirioUti.BuilderQuery(messageToken.tooltip, true, true, this.hd);
                editValue.AllowHtmlTextInToolTip = DefaultBoolean.True;
                editValue.Enabled = messageToken.enabled;
                editValue.Properties.ReadOnly = messageToken.readOnly;
                editValue.Enabled = messageToken.enabled;
                editValue.Properties.AllowNullInput = string.IsNullOrEmpty(messageToken.emptyString) ? DefaultBoolean.False : DefaultBoolean.True;
                editValue.Properties.NullText = SirioUti.BuilderQuery(messageToken.emptyString, true, true, this.hd);
                editValue.KeyDown += new KeyEventHandler(this.BuildQueue);
                editValue.EditValueChanged += new EventHandler(this.PrintCommand);
                editValue.Tag = activityEventArg;
                activityEventArg.baseControl = editValue;
                comboBoxEdit = editValue;
            }
            // The instance handler takes precedence over the static one. With neither set, an
            // enum member still lists its values and every member shows its current value.
            OnPopulateSelectEvent populateSelectEvent = this.hl ?? AutoFieldsControl.hm;
            if (activeColor != null)
            {
                PropertyInfo propertyInfo = activeColor as PropertyInfo;
                FieldInfo fieldInfo = activeColor as FieldInfo;
                Type memberType = propertyInfo != null ? propertyInfo.PropertyType : (fieldInfo != null ? fieldInfo.FieldType : typeof(object));
                if (populateSelectEvent != null && !string.IsNullOrEmpty(messageToken.selectName))
                    populateSelectEvent((object)this, new OnPopulateSelectArgs() { name = messageToken.selectName, select = comboBoxEdit.Properties });
                // Enum members are listed only when the host handler added nothing. The Clear
                // call runs on an already empty list.
                if (comboBoxEdit.Properties.Items.Count == 0 && memberType.IsEnum)
                {
                    comboBoxEdit.Properties.Items.Clear();
                    // For example, an enum with values A and B yields two items whose
                    // descriptions come from GetHint.
                    foreach (Enum enumValue in Enum.GetValues(memberType))
                    {
                        ImageComboBoxItem comboBoxItem = new ImageComboBoxItem();
                        comboBoxItem.Description = enumValue.GetHint();
                        comboBoxItem.Value = enumValue;
                        ImageComboBoxItem imageComboBoxItem = comboBoxItem;
                        comboBoxEdit.Properties.Items.Add((object)imageComboBoxItem);
                    }
                }
                // Reads the current member value only when an object is given. A null value
                // leaves the editor empty.
                object memberValue = urlPosition == null ? null : (propertyInfo != null ? propertyInfo.GetValue(urlPosition) : (fieldInfo != null ? fieldInfo.GetValue(urlPosition) : null));
                if (memberValue != null)
                {
                    // this.gr is raised while the initial value is set, and its previous value
                    // is restored even if an exception is thrown. This lets the change handler
                    // tell this load apart from user edits.
                    bool flag = this.gr;
                    this.gr = true;
                    try
                    {
                        if (memberType.IsEnum)
                            comboBoxEdit.EditValue = (Enum)memberValue;
                        else
                            comboBoxEdit.EditValue = memberValue.ToString();
                    }
                    finally
                    {
                        this.gr = flag;
                    }
                }
                activityEventArg.InitTree(go, false);
                // The empty choice is inserted at the top after the value has been set, and it
                // carries DBNull as its value.
                if (!string.IsNullOrEmpty(messageToken.emptyString))
                {
                    ImageComboBoxItem comboBoxItem = new ImageComboBoxItem();
                    comboBoxItem.Description = SirioUti.BuilderQuery(messageToken.emptyString, true, true, this.hd);
                    comboBoxItem.Value = (object)DBNull.Value;
                    ImageComboBoxItem imageComboBoxItem = comboBoxItem;
                    comboBoxEdit.Properties.Items.Insert(0, (object)imageComboBoxItem);
                }
            }
            int index = 0;
            while (index < textFileStack.nt.Count)
            {
                int num = textFileStack.nt[index].oc;
                if (messageToken.index < num)
                    break;
                index++;
            }
            if (comboBoxEdit != null)
            {
                // An empty list with no free text gives the user nothing to choose, so the editor
                // and its label are disabled.
                if (comboBoxEdit.Properties.Items.Count == 0 && !messageToken.editEnable)
                {
                    comboBoxEdit.Enabled = false;
                    if (activityEventArg.detailsControl != null)
                        activityEventArg.detailsControl.Enabled = false;
                }
            }
            this.gm.Add(activityEventArg);
            textFileStack.nt.Insert(index, activityEventArg);
            return true;
        }
    }
}
