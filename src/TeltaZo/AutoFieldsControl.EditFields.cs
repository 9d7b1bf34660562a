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
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, StringDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object source) {
            // When the acceptedNames list is non-empty it acts as a whitelist, and any field not named in it
            // is skipped. An empty list lets every field through.
            if (this.acceptedNames.Count > 0) {
                if (!this.acceptedNames.Contains(fieldName)) {
                    return false;
                }
            }

            // Names in rejectedNames are always excluded, even when acceptedNames lists them.
            if (this.rejectedNames.Contains(fieldName)) {
                return false;
            }
            // A field of a source object is shown only if fieldDefinitions has an entry for it. Without
            // a source object, fields pass this check whether or not fieldDefinitions knows them.
            if (!this.fieldDefinitions.ContainsKey(fieldName) && source != null) {
                return false;
            }

            // An entry in fieldDefinitions replaces the attribute-supplied definition entirely, so every setting
            // below (visibility, group, limits, tooltip) comes from the override when one exists.
            var overrideDefinition = this.fieldDefinitions[fieldName] as StringDefinitionAttribute;
            if (overrideDefinition != null) {    // esiste in CampiOggetto ?
                // When the field's own attribute is a memo, the override is forced to a
                // single-line editor. This writes to the override object itself, so the change
                // persists for later uses of that fieldDefinitions entry.
                if (definition.isMemo) {
                    overrideDefinition.isMemo = false;
                }

                definition = overrideDefinition;
            }
            // Class-level defaults come from the innermost class on the stack. With an empty stack
            // they come from the shared defaultClassDefinition.
            var classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;
            // Visibility is tested after the override, so a fieldDefinitions entry can hide a field its
            // attribute shows, and the reverse.
            if (!definition.visible) {
                return false;
            }

            // trova il gruppo su cui disporre il campo o lo crea ex-novo
            var groupLabel = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
            FieldGroup group;
            if (groups.ContainsKey(groupLabel)) {
                group = groups[groupLabel];
            } else {
                // The group's order, header text and size are fixed by whichever field creates it
                // first. The groupIndex of later fields in the same group is ignored.
                group = new FieldGroup {
                    classDefinition = classDefinition,
                };

                group.order = string.IsNullOrEmpty(groupLabel) ? 999 : definition.groupIndex;
                group.caption = SirioBase.SirioUti.BuilderQuery(groupLabel, false, true, localizerPrefix);
                group.size = classDefinition.size;
                groups.Add(groupLabel, group);
            }

            // newLine and separator are by-value parameters, so these adjustments affect only the
            // entry built here.
            if (definition.beginRow) {
                newLine = true;
            }
            if (definition.separatorSize > 0) {
                separator = definition.separatorSize;
            }

            var entry = new FieldEntry(this) {
                fieldName = fieldName,
                objs = source,
                fi = member,
                definition = definition
            };

            if(!definition.isMemo) {
                DevExpress.XtraEditors.TextEdit editControl;
                var prop = member as PropertyInfo;
                // A property that cannot be written gets a plain or button editor, made read-only.
                // Anything else, a writable property or a field, gets an EditDefault, which
                // supplies its default value through a callback.
                if (prop != null && ReflectUti.IsReadOnly(prop)) {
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
                    editDefault.DefaultValue += new EditDefault.DefaultValueHandler(this.OnEditorDefaultValue);
                    editControl = editDefault;
                }

                // The entry is attached to the editor so the shared change, validation and key
                // handlers can find their field from the sender.
                editControl.Tag = entry;
                editControl.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5112);
                editControl.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, localizerPrefix);

                // The definition's read-only flag comes first, so it cannot clear the read-only
                // state of a property that cannot be written.
                editControl.Properties.ReadOnly = definition.readOnly;
                prop = member as PropertyInfo;
                if (prop != null && ReflectUti.IsReadOnly(prop)) {
                    editControl.Properties.ReadOnly = true;
                    editControl.Enabled = ConfigStream.UncheckDisk(5128) != 0;
                }

                // A maxLength of zero or less leaves the editor's length unlimited.
                if (definition.maxLength > 0) {
                    editControl.Properties.MaxLength = definition.maxLength;
                }

                editControl.Enabled = definition.enabled;
                editControl.EditValueChanging += new ChangingEventHandler(this.OnEditorEditValueChanging);
                editControl.LostFocus += this.SaveIfPending;
                editControl.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
                entry.baseControl = editControl;
            } else {
                var memoControl = new MemoEdit();
                memoControl.Tag = entry;
                memoControl.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5136);
                memoControl.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, localizerPrefix);

                var memo = memoControl;
                if (definition.maxLength > 0) {
                    memo.Properties.MaxLength = definition.maxLength;
                }
                memo.Enabled = definition.enabled;
                memo.Properties.ReadOnly = definition.readOnly;
                memo.EditValueChanging += new ChangingEventHandler(this.OnEditorEditValueChanging);
                memo.LostFocus += this.SaveIfPending;
                memo.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
                var prop = member as PropertyInfo;
                if (prop != null && ReflectUti.IsReadOnly(prop)) {
                    memo.Properties.ReadOnly = true;
                }

                entry.baseControl = memo;
            }
            // The read-only flag is applied again through Properties on the finished control,
            // whichever branch created it.
            if (definition.readOnly) {
                entry.baseControl.Properties.ReadOnly = definition.readOnly;
            }
            // index orders fields within their group, and labelSize, editSize and leftOffsetSize
            // drive the layout pass.
            entry.index = definition.index;
            entry.labelSize = definition.labelSize;
            entry.editSize = definition.editSize;
            entry.newLine = newLine;
            entry.separatorSize = separator;
            entry.leftOffsetSize = definition.leftOffsetSize;

            newLine = false;
            separator = 0;

            // The label is built only after all layout values are set on the entry.
            entry.detailsControl = this.CreateLabel(definition);

            // This scan finds the first entry whose index is strictly greater, so fields with
            // equal indexes keep arrival order. For example, with existing indexes 1, 3, 3, 5, a
            // new 3 goes to position 3, after both 3s.
            var i = 0;
            for (i = 0; i < group.fields.Count; i++) {
                var curIdx = group.fields[i].index;
                if (definition.index < curIdx) {
                    break;
                }
            }

            // sequenza nell'ordine di inserimento
            entry.ReadValue(this.scales, true);

            // entries collects every generated field across all groups. fields holds only the fields of
            // this group, in display order.
            this.entries.Add(entry);

            group.fields.Insert(i, entry);
            return true;
        }
        /// <summary>
        /// Genera il layout per i campi di tipo NumberDefinitionAttribute o derivati
        /// </summary>
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, NumberDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object source) {
            if (this.acceptedNames.Count > 0) {
                if (!this.acceptedNames.Contains(fieldName)) {
                    return false;
                }
            }

            if (this.rejectedNames.Contains(fieldName)) {
                return false;
            }
            // The Number variant reads class defaults before the override and checks visibility
            // both before and after it.
            var classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;
            if (!definition.visible) {
                return false;
            }

            // se c'è un valore allora nasconde il campo
            if (source != null) {
                if (!this.fieldDefinitions.ContainsKey(fieldName)) {
                    return false;
                }
            }

            var overrideDefinition = this.fieldDefinitions[fieldName] as NumberDefinitionAttribute;
            if (overrideDefinition != null) {    // esiste in CampiOggetto ?
                definition = overrideDefinition;
            }

            if (!definition.visible) {
                return false;
            }

            // trova il gruppo su cui disporre il campo o lo crea ex-novo
            var groupLabel = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
            FieldGroup group;
            if (groups.ContainsKey(groupLabel)) {
                group = groups[groupLabel];
            } else {
                group = new FieldGroup {
                    classDefinition = classDefinition,
                };

                group.order = string.IsNullOrEmpty(groupLabel) ? 999 : definition.groupIndex;
                group.caption = SirioBase.SirioUti.BuilderQuery(groupLabel, false, true, localizerPrefix);
                group.size = classDefinition.size;
                groups.Add(groupLabel, group);
            }

            if (definition.beginRow) {
                newLine = true;
            }
            if (definition.separatorSize > 0) {
                separator = definition.separatorSize;
            }

            var entry = new FieldEntry(this) {
                fieldName = fieldName,
                objs = source,
                fi = member,
                definition = definition
            };

            // When a unit is set, the scale comes from the vScale table for that unit at build
            // time rather than from the attribute.
            var scale = definition.unitType != null ? AppleUtil.UnitsUti.scale(definition.unitType, this.scales) : definition.scale;
            // When the attribute leaves decimals unset, as judged by NumberUti.isNull, two digits are
            // used. NumberUti.countDecimals then derives the digits actually shown from that count and the
            // scale.
            var decimalsDigits = AppleUtil.NumberUti.isNull(definition.decimals) ? 2 : definition.decimals;
            var decimals = AppleUtil.NumberUti.countDecimals(decimalsDigits, scale, true);
            var spinEdit = new SpinEdit();

            spinEdit.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, localizerPrefix);
            spinEdit.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5244);
            // The increment is a power of ten matching the shown decimals, negated so that more
            // decimals give a smaller step.
            spinEdit.Properties.Increment = Convert.ToDecimal(Math.Pow(ConfigStream.ub(5248), -decimals));

            spinEdit.Properties.IsFloatValue = decimals > ConfigStream.UncheckDisk(5256);
            // Limits are stored unscaled and multiplied by scale here. For example, min 0.5 with
            // scale 100 gives 50. When only one bound is given, the other takes a fixed configured
            // value so the range stays usable.
            if (!double.IsNaN(definition.min)) {
                spinEdit.Properties.MinValue = Convert.ToDecimal(definition.min * scale);

                if (double.IsNaN(definition.max)) {
                    spinEdit.Properties.MaxValue = new decimal(ConfigStream.UncheckDisk(5260));
                }
            }

            if (!double.IsNaN(definition.max)) {
                spinEdit.Properties.MaxValue = Convert.ToDecimal(definition.max * scale);

                if (double.IsNaN(definition.min)) {
                    spinEdit.Properties.MinValue = new decimal(ConfigStream.UncheckDisk(5264));
                }
            }

            spinEdit.Properties.Mask.UseMaskAsDisplayFormat = ConfigStream.UncheckDisk(5268) != 0;

            spinEdit.Enabled = definition.enabled;
            spinEdit.EditValueChanging += new ChangingEventHandler(this.OnEditorEditValueChanging);
            spinEdit.LostFocus += this.SaveIfPending;
            spinEdit.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);

            // As for strings, the definition's read-only flag comes before the setter check.
            spinEdit.Properties.ReadOnly = definition.readOnly;
            var prop = member as PropertyInfo;
            if (prop != null && ReflectUti.IsReadOnly(prop)) {
                spinEdit.Properties.ReadOnly = true;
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
            spinEdit.Properties.Mask.EditMask = valuesSuffix;
            spinEdit.Tag = entry;

            entry.baseControl = spinEdit;
            entry.index = definition.index;
            entry.labelSize = definition.labelSize;
            entry.editSize = definition.editSize;
            entry.newLine = newLine;
            entry.separatorSize = separator;
            entry.unitType = definition.unitType;
            entry.leftOffsetSize = definition.leftOffsetSize;
            // The resolved decimal count is kept on the entry for later formatting of the value.
            entry.decimals = decimals;

            newLine = false;
            separator = 0;

            entry.detailsControl = this.CreateLabel(definition);

            // allinea le labels
            var dependentLabel = entry.detailsControl as LabelControl;
            if (dependentLabel != null) {
                dependentLabel.Appearance.TextOptions.HAlignment = (HorzAlignment)(definition.alignment == default ? ConfigStream.UncheckDisk(5308) : (int)definition.alignment == ConfigStream.UncheckDisk(5296) ? ConfigStream.UncheckDisk(5304) : ConfigStream.UncheckDisk(5300));
            }

            // This is the same stable, index-ordered insertion as in the string case.
            var i = 0;
            for (i = 0; i < group.fields.Count; i++) {
                var curIdx = group.fields[i].index;
                if (definition.index < curIdx) {
                    break;
                }
            }

            // sequenza nell'ordine di inserimento
            entry.ReadValue(this.scales, true);

            this.entries.Add(entry);

            group.fields.Insert(i, entry);
            return true;
        }
        /// <summary>
        /// Genera il layout per i campi di tipo CustomControlDefinitionAttribute o derivati
        /// </summary>
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, CustomControlDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object source) {
            if (this.acceptedNames.Count > 0) {
                if (!this.acceptedNames.Contains(fieldName)) {
                    return false;
                }
            }

            if (this.rejectedNames.Contains(fieldName)) {
                return false;
            }
            // Custom controls have no fieldDefinitions override, so the attribute's settings are always used as
            // they are.
            var classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;
            if (!definition.visible) {
                return false;
            }

            // se c'è un valore allora nasconde il campo
            if (source != null) {
                if (!this.fieldDefinitions.ContainsKey(fieldName)) {
                    return false;
                }
            }

            if (!definition.visible) {
                return false;
            }

            // trova il gruppo su cui disporre il campo o lo crea ex-novo
            var groupLabel = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
            FieldGroup group;
            if (groups.ContainsKey(groupLabel)) {
                group = groups[groupLabel];
            } else {
                group = new FieldGroup {
                    classDefinition = classDefinition,
                };

                group.order = string.IsNullOrEmpty(groupLabel) ? 999 : definition.groupIndex;
                group.caption = SirioBase.SirioUti.BuilderQuery(groupLabel, false, true, localizerPrefix);
                group.size = classDefinition.size;
                groups.Add(groupLabel, group);
            }

            if (definition.beginRow) {
                newLine = true;
            }
            if (definition.separatorSize > 0) {
                separator = definition.separatorSize;
            }

            var entry = new FieldEntry(this) {
                fieldName = fieldName,
                objs = source,
                fi = member,
                definition = definition
            };

            // The control is created from the definition's cc type using the current value,
            // editSize and extra attributes.
            var control = definition.cc.Create(source, definition.editSize, definition.attributes, localizerPrefix);
            // The back-reference, name and member let the custom control find its owning panel and
            // the field it edits.
            control.auto = this;
            control.name = fieldName;
            control.fi = member;

            control.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, false, true, localizerPrefix);
            control.AllowHtmlTextInToolTip = (DefaultBoolean)ConfigStream.UncheckDisk(5384);

            control.Enabled = definition.enabled;
            control.EditValueChanging += new ChangingEventHandler(this.OnEditorEditValueChanging);
            control.LostFocus += this.SaveIfPending;
            control.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
            control.Tag = entry;
            // The print handler is wired only for controls that set noDelay.
            if (control.noDelay) {
                control.EditValueChanged += this.OnEditorEditValueChanged;
            }

            entry.baseControl = control;
            entry.index = definition.index;
            entry.labelSize = definition.labelSize;
            // The edit width is read back from the created control, so definition.editSize only
            // influences its construction.
            entry.editSize = control.size;
            entry.newLine = newLine;
            entry.separatorSize = separator;
            entry.leftOffsetSize = definition.leftOffsetSize;

            newLine = false;
            separator = 0;

            entry.detailsControl = this.CreateLabel(definition);

            // allinea le labels
            var dependentLabel = entry.detailsControl as LabelControl;
            if (dependentLabel != null) {
                dependentLabel.Appearance.TextOptions.HAlignment = (HorzAlignment)(definition.alignment == default ? ConfigStream.UncheckDisk(5408) : (int)definition.alignment == ConfigStream.UncheckDisk(5396) ? ConfigStream.UncheckDisk(5404) : ConfigStream.UncheckDisk(5400));
            }

            // This is the same stable, index-ordered insertion as in the other field types.
            var i = 0;
            for (i = 0; i < group.fields.Count; i++) {
                var curIdx = group.fields[i].index;
                if (definition.index < curIdx) {
                    break;
                }
            }

            // sequenza nell'ordine di inserimento
            entry.ReadValue(this.scales, true);

            this.entries.Add(entry);

            group.fields.Insert(i, entry);
            return true;
        }
    }
}
