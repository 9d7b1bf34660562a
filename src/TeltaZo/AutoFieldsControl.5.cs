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
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, CaptionDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            // When gs holds any names it acts as an allow-list, and a field not in it is skipped.
            // When gs is empty, every field passes this check.
            if (gs.Count > 0)
            {
                if (!gs.Contains(fieldName)) { return false; }
            }

            // Fields listed in nameHeader are always left out, even if gs allows them.
            if (this.nameHeader.Contains(fieldName)) { return false; }

            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;

            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!gp.ContainsKey(fieldName)) { return false; }
            }
            // When there is no target, gp is indexed without a ContainsKey check, so gp must
            // already hold fieldName here or the indexer throws. An entry of another attribute
            // type is ignored and the original definition is kept.
            CaptionDefinitionAttribute overrideDefinition = gp[fieldName] as CaptionDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            // This check runs after the override has been applied, so it sees the name of the
            // definition that will actually be shown.
            if (!UncheckDisk(target, member, definition.name)) { return false; }

            // The group name comes from the field's definition first, then from the class on top
            // of the stack, and finally the empty string, so every field lands in some group.
            string groupName = definition.groupLabel ?? (classDefinition.groupLabel ?? String.Empty);
            TextFileStack group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                TextFileStack newGroup = new TextFileStack { ns = classDefinition };
                // A group with an empty name gets index -1, so the unnamed group sorts before
                // every named group whose index is zero or more.
                newGroup.activeManager = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.nr = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.hd);
                newGroup.nameHeader = classDefinition.size;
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

            Activity args = new Activity(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                oh = definition
            };

            BarCaption caption = new BarCaption();
            caption.Tag = args;
            caption.Text = SirioBase.SirioUti.BuilderQuery(definition.label, false, false, this.hd);
            caption.Appearance.TextOptions.HAlignment = definition.alignment == StringAlignment.Near ? HorzAlignment.Near : (definition.alignment == StringAlignment.Center ? HorzAlignment.Center : HorzAlignment.Far);
            // The font size scales with the control's own font. For example, a 9 pt font with
            // fontScale 1.5 gives a 13.5 pt caption.
            caption.Font = new Font(this.Font.FontFamily, (float)(this.Font.Size * definition.fontScale), definition.bold ? FontStyle.Bold : FontStyle.Regular);
            caption.Padding = new Padding(0, 0, 4, 7);

            // The alternate flag and separator size are taken after the definition's own values
            // have been applied, so a definition can switch them on but never turn off a value
            // passed in by the caller.
            args.detailsControl = caption; args.oc = definition.index; args.nameHeader = definition.labelSize; args.messageToken = 0; args.of = alternate; args.nodeHeader = separator; args.urlHeader = definition.leftOffsetSize;

            // Only the local copies are reset here; alternate and separator are passed by value,
            // so the caller's values stay as they were and the reset has no effect outside this
            // method.
            alternate = false; separator = 0;
            int position = 0;
            for (; position < group.nt.Count; position++)
            {
                int index = group.nt[position].oc;
                if (definition.index < index)
                {
                    // Entries are kept sorted by index: the new entry goes before the first one
                    // with a larger index and after any with an equal one. With indexes 1, 3, 3, 5
                    // a new index 3 lands at position 3, after both existing 3s, so equal indexes
                    // keep their arrival order.
                    break;
                }
            }
            gm.Add(args);
            group.nt.Insert(position, args);

            // The entry is registered in gm and in the group before this call, so anything it does
            // can already find the entry.
            args.InitTree(go, false);

            return true;
        }

        /// <summary>
        /// Aggiunge un testo
        /// </summary>
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, LabelDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            if (gs.Count > 0)
            {
                if (!gs.Contains(fieldName)) { return false; }
            }

            if (this.nameHeader.Contains(fieldName)) { return false; }

            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;

            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!gp.ContainsKey(fieldName)) { return false; }
            }
            LabelDefinitionAttribute overrideDefinition = gp[fieldName] as LabelDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            string groupName = definition.groupLabel ?? (classDefinition.groupLabel ?? String.Empty);
            TextFileStack group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                TextFileStack newGroup = new TextFileStack { ns = classDefinition };
                newGroup.activeManager = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.nr = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.hd);
                newGroup.nameHeader = classDefinition.size;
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

            // The label may come back null. In that case alignment is skipped and the entry is
            // still added with a null control.
            LabelControl label = this.UncheckDisk((DataDefinitionAttribute)definition);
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
                    default:
                        break;
                }
            }

            Activity args = new Activity(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                oh = definition

                ,
                detailsControl = label
                ,
                oc = definition.index
                ,
                nameHeader = definition.labelSize
                ,
                messageToken = 0
                ,
                of = alternate
                ,
                nodeHeader = separator
                ,
                urlHeader = definition.leftOffsetSize
            };

            alternate = false; separator = 0;
            int position = 0;
            for (; position < group.nt.Count; position++)
            {
                int index = group.nt[position].oc;
                if (definition.index < index)
                {
                    break;
                }
            }
            gm.Add(args);
            group.nt.Insert(position, args);

            return true;
        }

        /// <summary>
        /// Aggiunge un dummy
        /// </summary>
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, DummyDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            if (gs.Count > 0)
            {
                if (!gs.Contains(fieldName)) { return false; }
            }

            if (this.nameHeader.Contains(fieldName)) { return false; }

            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;

            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!gp.ContainsKey(fieldName)) { return false; }
            }

            DummyDefinitionAttribute overrideDefinition = gp[fieldName] as DummyDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            string groupName = definition.groupLabel ?? (classDefinition.groupLabel ?? String.Empty);
            TextFileStack group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                TextFileStack newGroup = new TextFileStack { ns = classDefinition };
                newGroup.activeManager = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.nr = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.hd);
                newGroup.nameHeader = classDefinition.size;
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

            Activity args = new Activity(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                oh = definition
            };

            PanelControl panel = new PanelControl();
            panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel.Tag = args;
            panel.Text = SirioBase.SirioUti.BuilderQuery(definition.label, false, false, this.hd);

            args.detailsControl = panel; args.oc = definition.index; args.nameHeader = definition.labelSize; args.messageToken = 0; args.of = alternate; args.nodeHeader = separator; args.urlHeader = definition.leftOffsetSize;

            alternate = false; separator = 0;

            int position = 0;

            for (; position < group.nt.Count; position++)
            {
                int index = group.nt[position].oc;
                if (definition.index < index)
                {
                    break;
                }
            }
            gm.Add(args);
            group.nt.Insert(position, args);

            return true;
        }

        /// <summary>
        /// Aggiunge un separatore
        /// </summary>
        private bool UncheckDisk(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, TextFileStack> groups, SeparatorDefinitionAttribute definition, string fieldName, bool alternate, int separator, MemberInfo member, object target)
        {
            // The separator builder skips the gs and nameHeader filters, so separators are added
            // no matter which fields are selected or excluded.
            ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.activeManager;

            if (!definition.visible) { return false; }

            if (target != null)
            {
                if (!gp.ContainsKey(fieldName)) { return false; }
            }

            SeparatorDefinitionAttribute overrideDefinition = gp[fieldName] as SeparatorDefinitionAttribute;
            if (overrideDefinition != null) { definition = overrideDefinition; }

            string groupName = definition.groupLabel ?? classDefinition.groupLabel ?? String.Empty;
            TextFileStack group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                TextFileStack newGroup = new TextFileStack { ns = classDefinition };
                newGroup.activeManager = string.IsNullOrEmpty(groupName) ? -1 : definition.groupIndex;
                newGroup.nr = SirioBase.SirioUti.BuilderQuery(groupName, false, false, this.hd);
                newGroup.nameHeader = classDefinition.size;
                group = newGroup;
                groups[groupName] = group;
            }

            if (definition.beginRow)
            {
                alternate = true;
            }

            Activity args = new Activity(this)
            {
                fieldName = fieldName
                ,
                objs = target
                ,
                fi = member
                ,
                oh = definition
                ,
                of = false
            };

            LabelControl line = new LabelControl();
            line.Text = String.Empty;
            line.AutoSizeMode = LabelAutoSizeMode.Vertical;
            // A height of 2 with the line centred draws a thin horizontal rule. The vertical
            // auto-size mode keeps the width free for the layout to set.
            line.Height = 2;
            line.LineLocation = LineLocation.Center;
            line.LineOrientation = LabelLineOrientation.Horizontal;
            line.LineVisible = true;

            // The separator size is not copied into nodeHeader, so the entry keeps the default
            // from its construction, and a separator line never gets extra spacing before it.
            args.detailsControl = line; args.oc = definition.index; args.nameHeader = definition.labelSize; args.messageToken = 0; args.of = alternate; args.urlHeader = definition.leftOffsetSize;

            alternate = false; separator = 0;

            int position = 0;
            for (; position < group.nt.Count; position++)
            {
                int index = group.nt[position].oc;
                if (definition.index < index)
                {
                    break;
                }
            }

            gm.Add(args);

            group.nt.Insert(position, args);

            return true;

        }

        #endregion

        #region Event management

        /// <summary>
        /// Richiesta di default
        /// </summary>
        private void UncheckDisk(object sender, EditDefault.DefaultValueArgs e)
        {
            // If no handler is subscribed, the editor's default value is left untouched.
            if (hn == null)
            {
                return;
            }
            EditDefault editor = sender as EditDefault;
            if (editor == null)
            {
                return;
            }
            Activity args = editor.Tag as Activity;
            if (args == null || string.IsNullOrEmpty(args.fieldName))
            {
                return;
            }
            OnDefaultValueArgs request = new OnDefaultValueArgs()
            {
                name = args.fieldName
            };

            hn(this, request);
            // Whatever the handler put in request.value is copied back, including null when it set
            // nothing.
            e.value = request.value;
        }

        private void UncheckDisk(object sender, KeyEventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                lock (this)
                {
                    // Escape closes the combo only when it comes from the control that was last
                    // recorded as open.
                    if (control == this.hs)
                    {
                        this.SaveData();
                    }
                }
            }
        }

        /// <summary>
        /// Gestione ESC sulla combobox
        /// </summary>
        private void BuildQueue(object sender, KeyEventArgs e)
        {
            ImageComboBoxEdit combo = sender as ImageComboBoxEdit;
            if (combo == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the value only when the editor allows null input. Otherwise the
                // current value stays.
                if (combo.Properties.AllowNullInput == DefaultBoolean.True)
                {
                    combo.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Gestione autoclose sulle combobox
        /// </summary>
        private void UncheckDisk(object sender, ChangingEventArgs e)
        {
            if (gr)
            {
                return;
            }

            Control control = sender as Control;
            if (control == null)
            {
                return;
            }
            // hs is set before the lock is taken, while the timer fields below are set inside it.
            this.hs = control;

            lock (this)
            {
                // Each change moves the timestamp forward, so the tick handler measures the delay
                // from the last change, not from the first one.
                this.hr = DateTime.Now;
                if (hq == null)
                {
                    // A single WinForms timer is created lazily and reused. It ticks every second
                    // on the UI thread and is only enabled here.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    timer.Interval = 1000;
                    hq = timer;
                    hq.Tick += new System.EventHandler(this.UncheckDisk);
                }
                if (!hq.Enabled)
                {
                    hq.Enabled = true;
                }
            }
        }

        /// <summary>
        /// timer tick per evitare ricliccamento combo
        /// </summary>
        private void UncheckDisk(object sender, EventArgs e)
        {
            lock (this)
            {
                TimeSpan elapsed = DateTime.Now.Subtract(hr);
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
        private void BuildQueue(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            lock (this)
            {
                if (hs == control)
                {
                    SaveData();
                }
            }
        }

        /// <summary>
        /// gestione return del combo
        /// </summary>
        private void PrintCommand(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // When gr is set, Enter is ignored, just as the change handler returns early when gr
            // is set.
            if (control == null || gr)
            {
                return;
            }

            lock (this)
            {
                hs = control;
                try
                {
                    SaveData();
                }
                finally
                {
                    // hs is cleared in the finally block, so even if closing throws, this control
                    // will not be closed again later by the timer or a click.
                    hs = null;
                }
            }
        }

        #endregion
    }
}
