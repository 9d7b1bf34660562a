/*
 * Builds the display entries for members described by caption, label, dummy or separator
 * attributes, and handles editor events that save pending changes. Each AddField overload filters
 * the member by name lists and visibility, lets an entry in fieldDefinitions replace the member's
 * own definition, finds or creates the FieldGroup for its group label, creates the display
 * control, and inserts a FieldEntry into the group's field list, which stays sorted by index, and
 * into entries. The event handlers share pendingEditor, lastChangeTime, saveTimer and
 * ignoreChanges, and the timer fields are guarded by lock(this). A change marks its editor as
 * pending and starts a one-second WinForms timer. SaveData then runs on a tick once
 * minModifiedTime milliseconds have passed since the last change, or earlier on Escape, a click on
 * the pending editor, or a committed value. Default-value requests from editors are forwarded to
 * the onDefaultValue subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using BaseLibNet2020;
using System.Threading;
using System.Runtime.CompilerServices;

namespace TeltaZo
{
    public partial class AutoFieldsControl : PanelControl, ISupportInitialize
    {
        #region private methods

        /// <summary>
        /// Aggiunge un testo
        /// </summary>
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, CaptionDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            // When acceptedNames holds any names it acts as an allow-list, and a field not in it is skipped.
            // When acceptedNames is empty, every field passes this check.
            if (acceptedNames.Count > 0)
            {
                if (!acceptedNames.Contains(fieldName)) { return false; }
            }

            // Fields listed in rejectedNames are always left out, even if acceptedNames allows them.
            if (this.rejectedNames.Contains(fieldName)) { return false; }

            // The class definition from classStack supplies the fallback group label and the size
            // of any new group; when PeekSecure yields null, the static defaultClassDefinition is
            // used instead.
            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;

            // Visibility is read from the member's own attribute before any override is looked up,
            // so an override cannot bring back a member that its attribute hides.
            if (!definition.visible) { return false; }

            // With a target object, a member that has no entry in fieldDefinitions is skipped
            // instead of being shown with its own attribute.
            if (target != null)
            {
                if (!fieldDefinitions.ContainsKey(fieldName)) { return false; }
            }
            // When there is no target, fieldDefinitions is indexed without a ContainsKey check, so fieldDefinitions must
            // already hold fieldName here or the indexer throws. An entry of another attribute
            // type is ignored and the original definition is kept.
            CaptionDefinitionAttribute overrideDefinition = fieldDefinitions[fieldName] as CaptionDefinitionAttribute;
            // From here on the group, label, index, sizes and styling all come from the override
            // when one was found.
            if (overrideDefinition != null) { definition = overrideDefinition; }

            // A false result drops the field before any group is created for it, so this field
            // alone never produces an empty group.
            if (!IsVisible(target, member, definition.name)) { return false; }

            // The group key falls back from the field's groupLabel to the class's groupLabel to
            // the empty string; only null falls through, so an empty groupLabel on the field puts
            // it in the unnamed group even when the class names one.
            string groupName = definition.groupLabel ?? (classDefinition.groupLabel ?? String.Empty);
            FieldGroup group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                FieldGroup newGroup = new FieldGroup { classDefinition = classDefinition };
                // Only the field that first creates a group sets its order, caption and size: the
                // unnamed group gets order -1, a named one takes groupIndex from that first field,
                // and later fields with another groupIndex do not change it.
                newGroup.order = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                // The group caption is the group name run through BuilderQuery with the control's
                // localizerPrefix, the same call used for field labels.
                newGroup.caption = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.localizerPrefix);
                newGroup.size = classDefinition.size;
                group = newGroup;
                groups[groupName] = group;
            }

            // beginRow forces this entry onto a new row; otherwise newLine keeps whatever the
            // caller passed in alternate.
            if (definition.beginRow)
            {
                alternate = true;
            }

            // A positive separatorSize overrides the caller's value: with a caller value of 12,
            // separatorSize 0 gives 12 and separatorSize 20 gives 20.
            if (definition.separatorSize > 0)
            {
                separator = definition.separatorSize;
            }

            FieldEntry entry = new FieldEntry(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                definition = definition
            };

            BarCaption caption = new BarCaption();
            caption.Tag = entry;
            caption.Text = SirioBase.SirioUti.BuilderQuery(definition.label, false, false, this.localizerPrefix);
            // StringAlignment.Near maps to Near and Center maps to Center; any other value, Far
            // included, gives Far.
            caption.Appearance.TextOptions.HAlignment = definition.alignment == StringAlignment.Near ? HorzAlignment.Near : (definition.alignment == StringAlignment.Center ? HorzAlignment.Center : HorzAlignment.Far);
            // The font keeps the control's family and scales its size, so a 9-point control font
            // with fontScale 1.5 gives a 13.5-point caption.
            caption.Font = new Font(this.Font.FontFamily, (float)(this.Font.Size * definition.fontScale), definition.bold ? FontStyle.Bold : FontStyle.Regular);
            // The padding adds 4 pixels to the right and 7 below the caption text, and none on the
            // left or top.
            caption.Padding = new Padding(0, 0, 4, 7);

            entry.detailsControl = caption; entry.index = definition.index; entry.labelSize = definition.labelSize; entry.editSize = 0; entry.newLine = alternate; entry.separatorSize = separator; entry.leftOffsetSize = definition.leftOffsetSize;

            alternate = false; separator = 0;
            int position = 0;
            // The scan stops at the first field with a larger index, so equal indexes keep their
            // arrival order: indexes [1, 3, 3, 5] and a new index 3 give position 3, just before
            // the 5.
            for (; position < group.fields.Count; position++)
            {
                int index = group.fields[position].index;
                if (definition.index < index)
                {
                    break;
                }
            }
            // entries holds the fields in creation order, while group.fields holds the same
            // FieldEntry objects sorted by index.
            entries.Add(entry);
            group.fields.Insert(position, entry);

            // The entry is registered in entries and in the group before this call, so anything it does
            // can already find the entry.
            entry.ReadValue(scales, false);

            return true;
        }

        /// <summary>
        /// Aggiunge un testo
        /// </summary>
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, LabelDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            if (acceptedNames.Count > 0)
            {
                if (!acceptedNames.Contains(fieldName)) { return false; }
            }

            if (this.rejectedNames.Contains(fieldName)) { return false; }

            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;

            // As with captions, this flag is checked before any override. IsVisible is never
            // consulted here, so a label depends only on its definition and the name filters.
            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!fieldDefinitions.ContainsKey(fieldName)) { return false; }
            }
            LabelDefinitionAttribute overrideDefinition = fieldDefinitions[fieldName] as LabelDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            string groupName = definition.groupLabel ?? (classDefinition.groupLabel ?? String.Empty);
            FieldGroup group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                FieldGroup newGroup = new FieldGroup { classDefinition = classDefinition };
                newGroup.order = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.caption = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.localizerPrefix);
                newGroup.size = classDefinition.size;
                group = newGroup;
                groups[groupName] = group;
            }

            if (definition.beginRow)
            {
                alternate = true;
            }

            if (definition.separatorSize > 0)
            {
                separator = definition.separatorSize;
            }

            // When CreateLabel yields null, the alignment step is skipped and the entry is still
            // registered, with a null detailsControl.
            LabelControl label = this.CreateLabel(definition);
            if (label != null)
            {
                switch (definition.alignment)
                {
                    case StringAlignment.Near:
                        label.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                        break;
                    case StringAlignment.Center:
                        label.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                        break;
                    case StringAlignment.Far:
                        label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                        break;
                    // Any other alignment value leaves the label's horizontal alignment untouched.
                    default:
                        break;
                }
            }

            // All the entry's settings are filled in here, and ReadValue is never called for a
            // label entry.
            FieldEntry entry = new FieldEntry(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                definition = definition

                ,
                detailsControl = label
                ,
                index = definition.index
                ,
                labelSize = definition.labelSize
                ,
                editSize = 0
                ,
                newLine = alternate
                ,
                separatorSize = separator
                ,
                leftOffsetSize = definition.leftOffsetSize
            };

            alternate = false; separator = 0;
            // The insertion uses the same index-ordered scan as the caption builder, so a label
            // with an equal index goes after those already in the group.
            int position = 0;
            for (; position < group.fields.Count; position++)
            {
                int index = group.fields[position].index;
                if (definition.index < index)
                {
                    break;
                }
            }
            entries.Add(entry);
            group.fields.Insert(position, entry);

            return true;
        }

        /// <summary>
        /// Aggiunge un dummy
        /// </summary>
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, DummyDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            if (acceptedNames.Count > 0)
            {
                if (!acceptedNames.Contains(fieldName)) { return false; }
            }

            if (this.rejectedNames.Contains(fieldName)) { return false; }

            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;

            // Apart from the control it creates, a dummy goes through the same name, visibility
            // and override checks as a caption, without the IsVisible call.
            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!fieldDefinitions.ContainsKey(fieldName)) { return false; }
            }

            DummyDefinitionAttribute overrideDefinition = fieldDefinitions[fieldName] as DummyDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            string groupName = definition.groupLabel ?? (classDefinition.groupLabel ?? String.Empty);
            FieldGroup group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                FieldGroup newGroup = new FieldGroup { classDefinition = classDefinition };
                newGroup.order = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.caption = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.localizerPrefix);
                newGroup.size = classDefinition.size;
                group = newGroup;
                groups[groupName] = group;
            }

            if (definition.beginRow)
            {
                alternate = true;
            }

            if (definition.separatorSize > 0)
            {
                separator = definition.separatorSize;
            }

            FieldEntry entry = new FieldEntry(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                definition = definition
            };

            // A borderless PanelControl takes the field's place in the layout; its Text holds the
            // localized label and its Tag points back to the entry, as the caption's does.
            PanelControl panel = new PanelControl();
            panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel.Tag = entry;
            panel.Text = SirioBase.SirioUti.BuilderQuery(definition.label, false, false, this.localizerPrefix);

            // Dummies take newLine and separatorSize the same way captions do, so a dummy with
            // beginRow starts a row of its own.
            entry.detailsControl = panel; entry.index = definition.index; entry.labelSize = definition.labelSize; entry.editSize = 0; entry.newLine = alternate; entry.separatorSize = separator; entry.leftOffsetSize = definition.leftOffsetSize;

            alternate = false; separator = 0;

            int position = 0;

            for (; position < group.fields.Count; position++)
            {
                int index = group.fields[position].index;
                if (definition.index < index)
                {
                    break;
                }
            }
            entries.Add(entry);
            group.fields.Insert(position, entry);

            return true;
        }

        /// <summary>
        /// Aggiunge un separatore
        /// </summary>
        private bool AddField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, FieldGroup> groups, SeparatorDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            // The separator builder skips the acceptedNames and rejectedNames filters, so separators are added
            // no matter which fields are selected or excluded.
            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;

            // Without the name filters, only the visible flag and, when there is a target, an
            // entry in fieldDefinitions decide whether a separator is added.
            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!fieldDefinitions.ContainsKey(fieldName)) { return false; }
            }

            SeparatorDefinitionAttribute overrideDefinition = fieldDefinitions[fieldName] as SeparatorDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            // Without parentheses this chain is still right-associative and gives the same
            // field-then-class-then-empty fallback as the other builders.
            string groupName = definition.groupLabel ?? classDefinition.groupLabel ?? String.Empty;
            FieldGroup group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                FieldGroup newGroup = new FieldGroup { classDefinition = classDefinition };
                newGroup.order = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.caption = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.localizerPrefix);
                newGroup.size = classDefinition.size;
                group = newGroup;
                groups[groupName] = group;
            }

            // A separator with beginRow starts a new row; otherwise it follows the row flag the
            // caller passed.
            if (definition.beginRow)
            {
                alternate = true;
            }

            FieldEntry entry = new FieldEntry(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                definition = definition
                ,
                newLine = false
            };

            // The separator is an empty LabelControl that draws a horizontal line through its
            // vertical centre at a height of 2 pixels; its width is not auto-sized.
            LabelControl line = new LabelControl();
            line.Text = String.Empty;
            line.AutoSizeMode = LabelAutoSizeMode.Vertical;
            line.Height = 2;
            line.LineLocation = LineLocation.Center;
            line.LineOrientation = LabelLineOrientation.Horizontal;
            line.LineVisible = true;

            // The separator size is not copied into separatorSize, so the entry keeps the default
            // from its construction, and a separator line never gets extra spacing before it.
            entry.detailsControl = line; entry.index = definition.index; entry.labelSize = definition.labelSize; entry.editSize = 0; entry.newLine = alternate; entry.leftOffsetSize = definition.leftOffsetSize;

            alternate = false; separator = 0;

            int position = 0;
            for (; position < group.fields.Count; position++)
            {
                int index = group.fields[position].index;
                if (definition.index < index)
                {
                    break;
                }
            }

            entries.Add(entry);

            group.fields.Insert(position, entry);

            return true;

        }

        #endregion

        #region Event management

        /// <summary>
        /// Richiesta di default
        /// </summary>
        private void OnEditorDefaultValue(object sender, EditDefault.DefaultValueArgs e)
        {
            // When nothing is subscribed to onDefaultValue, e.value is left as the editor had it.
            if (onDefaultValue == null)
            {
                return;
            }
            EditDefault editor = sender as EditDefault;
            if (editor == null)
            {
                return;
            }
            FieldEntry entry = editor.Tag as FieldEntry;
            // Without a FieldEntry tag holding a non-empty name, there is no field to ask the
            // subscriber about, so the request is dropped.
            if (entry == null || string.IsNullOrEmpty(entry.fieldName))
            {
                return;
            }
            OnDefaultValueArgs request = new OnDefaultValueArgs()
            {
                name = entry.fieldName
            };

            // The subscriber fills request.value for the named field, and whatever it leaves there
            // becomes the editor's default.
            onDefaultValue(this, request);
            e.value = request.value;
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            // Escape on the editor that holds the pending change saves at once instead of waiting
            // for the timer; other keys, and Escape on any other control, do nothing here.
            if (e.KeyCode == Keys.Escape)
            {
                lock (this)
                {
                    if (control == this.pendingEditor)
                    {
                        this.SaveData();
                    }
                }
            }
        }

        /// <summary>
        /// Gestione ESC sulla combobox
        /// </summary>
        private void OnImageComboKeyDown(object sender, KeyEventArgs e)
        {
            ImageComboBoxEdit combo = sender as ImageComboBoxEdit;
            if (combo == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the combo only when AllowNullInput is explicitly True; Default or
                // False leave the value as it is.
                if (combo.Properties.AllowNullInput == DefaultBoolean.True)
                {
                    combo.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Gestione autoclose sulle combobox
        /// </summary>
        private void OnEditorEditValueChanging(object sender, ChangingEventArgs e)
        {
            // While ignoreChanges is set, a change neither marks the editor as pending nor touches
            // the timer.
            if (ignoreChanges)
            {
                return;
            }

            Control control = sender as Control;
            if (control == null)
            {
                return;
            }
            // pendingEditor is set before the lock is taken, while the timer fields below are set inside it.
            this.pendingEditor = control;

            lock (this)
            {
                // Every change refreshes lastChangeTime, so the save waits for a pause in editing
                // instead of following the first change.
                this.lastChangeTime = DateTime.Now;
                // The timer is created only once, with a 1000 ms interval, and its Tick handler is
                // attached at creation, so it is never subscribed twice.
                if (saveTimer == null)
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    timer.Interval = 1000;
                    saveTimer = timer;
                    saveTimer.Tick += new System.EventHandler(this.OnSaveTimerTick);
                }
                // A timer that is already running is not restarted, so its ticks stay on the phase
                // set by the change that started it.
                if (!saveTimer.Enabled)
                {
                    saveTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// timer tick per evitare ricliccamento combo
        /// </summary>
        private void OnSaveTimerTick(object sender, EventArgs e)
        {
            lock (this)
            {
                // Saves are only checked once a second: with minModifiedTime 1500 and a change at
                // 0 s, the tick at 1 s sees 1000 ms and waits, while the tick at 2 s sees 2000 ms
                // and saves; a further change at 0.8 s pushes the save to the 3 s tick, which sees
                // 2200 ms.
                TimeSpan elapsed = DateTime.Now.Subtract(lastChangeTime);
                // The delay threshold is minModifiedTime, and it is
                // compared in milliseconds. The timer is never disabled here, so once the time has
                // passed, SaveData runs on every later tick.
                if (elapsed.TotalMilliseconds > this.minModifiedTime)
                {
                    SaveData();
                }
            }
        }

        /// <summary>
        /// click sulla combobox per chiuderla se visibile
        /// </summary>
        private void SaveIfPending(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            lock (this)
            {
                // A click saves only when the clicked control holds the pending change, so
                // clicking another editor leaves the pending save to the timer.
                if (pendingEditor == control)
                {
                    SaveData();
                }
            }
        }

        /// <summary>
        /// gestione return del combo
        /// </summary>
        private void OnEditorEditValueChanged(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // When ignoreChanges is set, Enter is ignored, just as the change handler returns early when ignoreChanges
            // is set.
            if (control == null || ignoreChanges)
            {
                return;
            }

            lock (this)
            {
                // The changed control replaces any other pending control for this save, and once
                // the finally block has run nothing is pending.
                pendingEditor = control;
                try
                {
                    SaveData();
                }
                finally
                {
                    // pendingEditor is cleared in the finally block, so even if closing throws, this control
                    // will not be closed again later by the timer or a click.
                    pendingEditor = null;
                }
            }
        }

        #endregion
    }
}
