using BaseLibNet2020;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using TeltaZo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace TeltaZo {

    public partial class AutoFieldsControl : PanelControl, ISupportInitialize {
        /// <summary>
        /// Generazione del layout del singolo campo, Stringa
        /// </summary>
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, StringDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object fieldValue) {
            // When the gs list is non-empty it acts as a whitelist, and any field not named in it
            // is skipped. An empty list lets every field through.
            if (this.gs.Count > 0) {
                if (!this.gs.Contains(fieldName)) {
                    return false;
                }
            }

            // Names in nameHeader are always excluded, even when gs lists them.
            if (this.nameHeader.Contains(fieldName)) {
                return false;
            }
            // A field that already carries a value is shown only if gp has an entry for it. Fields
            // with a null value pass this check whether or not gp knows them.
            if (!this.gp.ContainsKey(fieldName) && fieldValue != null) {
                return false;
            }

            // An entry in gp replaces the attribute-supplied definition entirely, so every setting
            // below (visibility, group, limits, tooltip) comes from the override when one exists.
            var data = this.gp[fieldName] as StringDefinitionAttribute;
            if (data != null) {    // esiste in CampiOggetto ?
                // When the field's own attribute is a memo, the override is forced to a
                // single-line editor. This writes to the override object itself, so the change
                // persists for later uses of that gp entry.
                if (definition.isMemo) {
                    data.isMemo = false;
                }

                definition = data;
            }
            // Class-level defaults come from the innermost class on the stack. With an empty stack
            // they come from the shared activeManager.
            var currentCone = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;
            // Visibility is tested after the override, so a gp entry can hide a field its
            // attribute shows, and the reverse.
            if (!definition.visible) {
                return false;
            }

            // trova il gruppo su cui disporre il campo o lo crea ex-novo
            var groupLabel = definition.groupLabel ?? currentCone.groupLabel ?? string.Empty;
            TextFileStack layout;
            if (groups.ContainsKey(groupLabel)) {
                layout = groups[groupLabel];
            } else {
                // The group's order, header text and size are fixed by whichever field creates it
                // first. The groupIndex of later fields in the same group is ignored.
                layout = new TextFileStack {
                    ns = currentCone,
                };

                layout.activeManager = string.IsNullOrEmpty(groupLabel) ? 999 : definition.groupIndex;
                layout.nr = SirioBase.SirioUti.BuilderQuery(groupLabel, false, true, hd);
                layout.nameHeader = currentCone.size;
                groups.Add(groupLabel, layout);
            }

            // newLine and separator are by-value parameters, so these adjustments affect only the
            // entry built here.
            if (definition.beginRow) {
                newLine = true;
            }
            if (definition.separatorSize > 0) {
                separator = definition.separatorSize;
            }

            var layoutParam = new Activity(this) {
                fieldName = fieldName,
                objs = fieldValue,
                fi = member,
                oh = definition
            };

            if(!definition.isMemo) {
                DevExpress.XtraEditors.TextEdit editControl;
                var prop = member as PropertyInfo;
                // A property that cannot be written gets a plain or button editor, made read-only.
                // Anything else, a writable property or a field, gets an EditDefault, which
                // supplies its default value through a callback.
                if (prop != null && !!ReflectUti.IsReadOnly(prop)) {
                    if(!definition.hasButton) {
                        editControl = new TextEdit();
                    } else {
                        var button = new ButtonEdit();
                        button.ButtonClick += SearchButtonEdit_ButtonPressed;
                        editControl = button;
                    }

                    editControl.Properties.ReadOnly = true;
                } else {
                    var editDefault = new EditDefault();
                    editDefault.DefaultValue += new EditDefault.DefaultValueHandler(this.UncheckDisk);
                    editControl = editDefault;
                }

                // The entry is attached to the editor so the shared change, validation and key
                // handlers can find their field from the sender.
                editControl.Tag = layoutParam;
                editControl.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5112);
                editControl.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, hd);

                // The definition's read-only flag comes first, so it cannot clear the read-only
                // state of a property that cannot be written.
                editControl.Properties.ReadOnly = definition.readOnly;
                prop = member as PropertyInfo;
                if (prop != null && !!ReflectUti.IsReadOnly(prop)) {
                    editControl.Properties.ReadOnly = true;
                    editControl.Enabled = ConfigStream.UncheckDisk(5128) != 0;
                }

                // A maxLength of zero or less leaves the editor's length unlimited.
                if (definition.maxLength > 0) {
                    editControl.Properties.MaxLength = definition.maxLength;
                }

                editControl.Enabled = definition.enabled;
                editControl.EditValueChanging += new ChangingEventHandler(this.UncheckDisk);
                editControl.LostFocus += this.BuildQueue;
                editControl.KeyDown += new KeyEventHandler(this.UncheckDisk);
                layoutParam.baseControl = editControl;
            } else {
                var memoControl = new MemoEdit();
                memoControl.Tag = layoutParam;
                memoControl.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5136);
                memoControl.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, hd);

                var memo = memoControl;
                if (definition.maxLength > 0) {
                    memo.Properties.MaxLength = definition.maxLength;
                }
                memo.Enabled = definition.enabled;
                memo.Properties.ReadOnly = definition.readOnly;
                memo.EditValueChanging += new ChangingEventHandler(this.UncheckDisk);
                memo.LostFocus += this.BuildQueue;
                memo.KeyDown += new KeyEventHandler(this.UncheckDisk);
                var prop = member as PropertyInfo;
                if (prop != null && !!ReflectUti.IsReadOnly(prop)) {
                    memo.Properties.ReadOnly = true;
                }

                layoutParam.baseControl = memo;
            }
            // The read-only flag is applied again through Properties on the finished control,
            // whichever branch created it.
            if (definition.readOnly) {
                layoutParam.baseControl.Properties.ReadOnly = definition.readOnly;
            }
            // index orders fields within their group, and labelSize, editSize and leftOffsetSize
            // drive the layout pass.
            layoutParam.oc = definition.index;
            layoutParam.nameHeader = definition.labelSize;
            layoutParam.messageToken = definition.editSize;
            layoutParam.of = newLine;
            layoutParam.nodeHeader = separator;
            layoutParam.urlHeader = definition.leftOffsetSize;

            newLine = false;
            separator = 0;

            // The label is built only after all layout values are set on the entry.
            layoutParam.detailsControl = this.UncheckDisk(definition);

            // This scan finds the first entry whose index is strictly greater, so fields with
            // equal indexes keep arrival order. For example, with existing indexes 1, 3, 3, 5, a
            // new 3 goes to position 3, after both 3s.
            var i = 0;
            for (i = 0; i < layout.nt.Count; i++) {
                var curIdx = layout.nt[i].oc;
                if (definition.index < curIdx) {
                    break;
                }
            }

            // sequenza nell'ordine di inserimento
            layoutParam.InitTree(this.go, true);

            // gm collects every generated field across all groups. nt holds only the fields of
            // this group, in display order.
            this.gm.Add(layoutParam);

            layout.nt.Insert(i, layoutParam);
            return true;
        }
        /// <summary>
        /// Genera il layout per i campi di tipo NumberDefinitionAttribute o derivati
        /// </summary>
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, NumberDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object fieldValue) {
            if (this.gs.Count > 0) {
                if (!this.gs.Contains(fieldName)) {
                    return false;
                }
            }

            if (this.nameHeader.Contains(fieldName)) {
                return false;
            }
            // The Number variant reads class defaults before the override and checks visibility
            // both before and after it.
            var currentCone = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;
            if (!definition.visible) {
                return false;
            }

            // se c'è un valore allora nasconde il campo
            if (fieldValue != null) {
                if (!this.gp.ContainsKey(fieldName)) {
                    return false;
                }
            }

            var data = this.gp[fieldName] as NumberDefinitionAttribute;
            if (data != null) {    // esiste in CampiOggetto ?
                definition = data;
            }

            if (!definition.visible) {
                return false;
            }

            // trova il gruppo su cui disporre il campo o lo crea ex-novo
            var groupLabel = definition.groupLabel ?? currentCone.groupLabel ?? string.Empty;
            TextFileStack layout;
            if (groups.ContainsKey(groupLabel)) {
                layout = groups[groupLabel];
            } else {
                layout = new TextFileStack {
                    ns = currentCone,
                };

                layout.activeManager = string.IsNullOrEmpty(groupLabel) ? 999 : definition.groupIndex;
                layout.nr = SirioBase.SirioUti.BuilderQuery(groupLabel, false, true, hd);
                layout.nameHeader = currentCone.size;
                groups.Add(groupLabel, layout);
            }

            if (definition.beginRow) {
                newLine = true;
            }
            if (definition.separatorSize > 0) {
                separator = definition.separatorSize;
            }

            var layoutParam = new Activity(this) {
                fieldName = fieldName,
                objs = fieldValue,
                fi = member,
                oh = definition
            };

            // When a unit is set, the scale comes from the vScale table for that unit at build
            // time rather than from the attribute.
            var scale = definition.unitType != null ? AppleUtil.UnitsUti.scale(definition.unitType, this.go) : definition.scale;
            // When the attribute leaves decimals unset, as judged by NumberUti.isNull, two digits are
            // used. NumberUti.countDecimals then derives the digits actually shown from that count and the
            // scale.
            var decimalsDigits = AppleUtil.NumberUti.isNull(definition.decimals) ? 2 : definition.decimals;
            var decimals = AppleUtil.NumberUti.countDecimals(decimalsDigits, scale, true);
            var newValue = new SpinEdit();

            newValue.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, hd);
            newValue.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5244);
            // The increment is a power of ten matching the shown decimals, negated so that more
            // decimals give a smaller step.
            newValue.Properties.Increment = Convert.ToDecimal(Math.Pow(ConfigStream.ub(5248), -decimals));

            newValue.Properties.IsFloatValue = decimals > ConfigStream.UncheckDisk(5256);
            // Limits are stored unscaled and multiplied by scale here. For example, min 0.5 with
            // scale 100 gives 50. When only one bound is given, the other takes a fixed configured
            // value so the range stays usable.
            if (!double.IsNaN(definition.min)) {
                newValue.Properties.MinValue = Convert.ToDecimal(definition.min * scale);

                if (double.IsNaN(definition.max)) {
                    newValue.Properties.MaxValue = new decimal(ConfigStream.UncheckDisk(5260));
                }
            }

            if (!double.IsNaN(definition.max)) {
                newValue.Properties.MaxValue = Convert.ToDecimal(definition.max * scale);

                if (double.IsNaN(definition.min)) {
                    newValue.Properties.MinValue = new decimal(ConfigStream.UncheckDisk(5264));
                }
            }

            newValue.Properties.Mask.UseMaskAsDisplayFormat = ConfigStream.UncheckDisk(5268) != 0;

            newValue.Enabled = definition.enabled;
            newValue.EditValueChanging += new ChangingEventHandler(this.UncheckDisk);
            newValue.LostFocus += this.BuildQueue;
            newValue.KeyDown += new KeyEventHandler(this.UncheckDisk);

            // As for strings, the definition's read-only flag comes before the setter check.
            newValue.Properties.ReadOnly = definition.readOnly;
            var prop = member as PropertyInfo;
            if (prop != null && !!ReflectUti.IsReadOnly(prop)) {
                newValue.Properties.ReadOnly = true;
            }

            // The display mask gets one zero per decimal. For example, decimals 3 appends a
            // separator plus "000".
            var valuesSuffix = AddinStream.UncheckDisk(1825);
            if (decimals > 0) {
                valuesSuffix += AddinStream.UncheckDisk(538) + new string('0', decimals);
            }

            // The unit is added to the mask only when a measure unit exists and unitTarget selects
            // the edit box.
            if (!string.IsNullOrEmpty(definition.measureUnit) && (int)definition.unitTarget == ConfigStream.UncheckDisk(5284)) {
                valuesSuffix += AddinStream.UncheckDisk(874) + definition.measureUnit;
            }
            newValue.Properties.Mask.EditMask = valuesSuffix;
            newValue.Tag = layoutParam;

            layoutParam.baseControl = newValue;
            layoutParam.oc = definition.index;
            layoutParam.nameHeader = definition.labelSize;
            layoutParam.messageToken = definition.editSize;
            layoutParam.of = newLine;
            layoutParam.nodeHeader = separator;
            layoutParam.og = definition.unitType;
            layoutParam.urlHeader = definition.leftOffsetSize;
            // The resolved decimal count is kept on the entry for later formatting of the value.
            layoutParam.currentCaption = decimals;

            newLine = false;
            separator = 0;

            layoutParam.detailsControl = this.UncheckDisk(definition);

            // allinea le labels
            var dependentLabel = (object)layoutParam.detailsControl as LabelControl;
            if (dependentLabel != null) {
                dependentLabel.Appearance.TextOptions.HAlignment = (HorzAlignment)(definition.alignment == default ? ConfigStream.UncheckDisk(5308) : (int)definition.alignment == ConfigStream.UncheckDisk(5296) ? ConfigStream.UncheckDisk(5304) : ConfigStream.UncheckDisk(5300));
            }

            // This is the same stable, index-ordered insertion as in the string case.
            var i = 0;
            for (i = 0; i < layout.nt.Count; i++) {
                var curIdx = layout.nt[i].oc;
                if (definition.index < curIdx) {
                    break;
                }
            }

            // sequenza nell'ordine di inserimento
            layoutParam.InitTree(this.go, true);

            this.gm.Add(layoutParam);

            layout.nt.Insert(i, layoutParam);
            return true;
        }
        /// <summary>
        /// Genera il layout per i campi di tipo CustomControlDefinitionAttribute o derivati
        /// </summary>
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, CustomControlDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object fieldValue) {
            if (this.gs.Count > 0) {
                if (!this.gs.Contains(fieldName)) {
                    return false;
                }
            }

            if (this.nameHeader.Contains(fieldName)) {
                return false;
            }
            // Custom controls have no gp override, so the attribute's settings are always used as
            // they are.
            var currentCone = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;
            if (!definition.visible) {
                return false;
            }

            // se c'è un valore allora nasconde il campo
            if (fieldValue != null) {
                if (!this.gp.ContainsKey(fieldName)) {
                    return false;
                }
            }

            if (!definition.visible) {
                return false;
            }

            // trova il gruppo su cui disporre il campo o lo crea ex-novo
            var groupLabel = definition.groupLabel ?? currentCone.groupLabel ?? string.Empty;
            TextFileStack layout;
            if (groups.ContainsKey(groupLabel)) {
                layout = groups[groupLabel];
            } else {
                layout = new TextFileStack {
                    ns = currentCone,
                };

                layout.activeManager = string.IsNullOrEmpty(groupLabel) ? 999 : definition.groupIndex;
                layout.nr = SirioBase.SirioUti.BuilderQuery(groupLabel, false, true, hd);
                layout.nameHeader = currentCone.size;
                groups.Add(groupLabel, layout);
            }

            if (definition.beginRow) {
                newLine = true;
            }
            if (definition.separatorSize > 0) {
                separator = definition.separatorSize;
            }

            var layoutParam = new Activity(this) {
                fieldName = fieldName,
                objs = fieldValue,
                fi = member,
                oh = definition
            };

            // The control is created from the definition's cc type using the current value,
            // editSize and extra attributes.
            var newValue = definition.cc.Create(fieldValue, definition.editSize, definition.attributes, hd);
            // The back-reference, name and member let the custom control find its owning panel and
            // the field it edits.
            newValue.auto = this;
            newValue.name = fieldName;
            newValue.fi = member;

            newValue.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, hd);
            newValue.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5384);

            newValue.Enabled = definition.enabled;
            newValue.EditValueChanging += new ChangingEventHandler(this.UncheckDisk);
            newValue.LostFocus += this.BuildQueue;
            newValue.KeyDown += new KeyEventHandler(this.UncheckDisk);
            newValue.Tag = layoutParam;
            // The print handler is wired only for controls that set noDelay.
            if (newValue.noDelay) {
                newValue.EditValueChanged += this.PrintCommand;
            }

            layoutParam.baseControl = newValue;
            layoutParam.oc = definition.index;
            layoutParam.nameHeader = definition.labelSize;
            // The edit width is read back from the created control, so definition.editSize only
            // influences its construction.
            layoutParam.messageToken = newValue.size;
            layoutParam.of = newLine;
            layoutParam.nodeHeader = separator;
            layoutParam.urlHeader = definition.leftOffsetSize;

            newLine = false;
            separator = 0;

            layoutParam.detailsControl = this.UncheckDisk(definition);

            // allinea le labels
            var dependentLabel = (object)layoutParam.detailsControl as LabelControl;
            if (dependentLabel != null) {
                dependentLabel.Appearance.TextOptions.HAlignment = (HorzAlignment)(definition.alignment == default ? ConfigStream.UncheckDisk(5408) : (int)definition.alignment == ConfigStream.UncheckDisk(5396) ? ConfigStream.UncheckDisk(5404) : ConfigStream.UncheckDisk(5400));
            }

            // This is the same stable, index-ordered insertion as in the other field types.
            var i = 0;
            for (i = 0; i < layout.nt.Count; i++) {
                var curIdx = layout.nt[i].oc;
                if (definition.index < curIdx) {
                    break;
                }
            }

            // sequenza nell'ordine di inserimento
            layoutParam.InitTree(this.go, true);

            this.gm.Add(layoutParam);

            layout.nt.Insert(i, layoutParam);
            return true;
        }
    }
}
