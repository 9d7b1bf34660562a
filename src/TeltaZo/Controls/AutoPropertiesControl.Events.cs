/*
 * Writes values edited in a property grid back into Field objects and notifies listeners, for a
 * grid whose rows carry Field objects in their Tag. Value-change handlers record the edited
 * control in pendingEditor and start a shared timer. SaveData then runs from a key press, from
 * leaving that editor, from a timer tick or from a committed change. It writes the Field, rereads
 * every Field, stops the timer and calls RaiseFieldChanged. lock(this) and the shared
 * ignoreChanges flag stop a save's own value updates from starting another save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLibNet2020;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using static TeltaZo.AutoFieldsControl;

namespace TeltaZo.Controls {
   public partial class AutoPropertiesControl : PropertyGridControl, ISupportInitialize {

      /// <summary>
      /// Asks onDefaultValue subscribers for a default, keyed by the name of the Field in the
      /// editor's Tag. If there are no subscribers, the sender is not an EditDefault, or its Tag
      /// has no named Field, e.value is left as it was. A subscriber that never sets args.value
      /// hands back null.
      /// </summary>
      private void OnEditorDefaultValue(object sender, EditDefault.DefaultValueArgs e) {
         if (onDefaultValue == null) {
            return;
         }
         EditDefault editor = sender as EditDefault;
         if (editor == null) {
            return;
         }
         Field field = editor.Tag as Field;
         if (field == null || String.IsNullOrEmpty(field.fieldName)) {
            return;
         }
         var args = new OnDefaultValueArgs();
         args.name = field.fieldName;
         onDefaultValue(this, args);
         e.value = args.value;
      }

      /// <summary>
      /// Saves only when the key code matches the configured value and the sender is the pending
      /// editor. The same key in any other editor does nothing.
      /// </summary>
      private void OnEditorKeyDown(object sender, KeyEventArgs e) {
         Control control = sender as Control;
         if (control == null) {
            return;
         }
         if ((int) e.KeyCode == ConfigStream.UncheckDisk(10320)) {
            lock (this) {
               if (control == pendingEditor) {
                  SaveData();
               }
            }
         }
      }

      /// <summary>
      /// On the configured key, clears the selection of an image combo by setting EditValue to
      /// null, but only where the combo allows null input.
      /// </summary>
      private void OnImageComboKeyDown(object sender, KeyEventArgs e) {
         ImageComboBoxEdit combo = sender as ImageComboBoxEdit;
         if (combo == null) {
            return;
         }
         if ((int) e.KeyCode == ConfigStream.UncheckDisk(10328)) {
            if (combo.Properties.AllowNullInput == DefaultBoolean.True) {
               combo.EditValue = null;
            }
         }
      }

      /// <summary>
      /// The Field is looked up in the focused row's Tag first and in the sender's Tag second, so
      /// the change goes to the row the user is on. ignoreChanges is set while e.NewValue is copied
      /// into field.editor, so the change events that copy raises return early instead of
      /// re-entering these handlers.
      /// </summary>
      private void OnEditorEditValueChanging(object sender, ChangingEventArgs e) {
         if (ignoreChanges) {
            return;
         }
         Control control = sender as Control;
         if (control == null) {
            return;
         }
         try {
            ignoreChanges = true;
            BaseRow row = FocusedRow;
            object tag = row == null ? null : row.Tag;
            if (tag == null) {
               tag = control.Tag;
            }
            Field field = tag as Field;
            if (field != null) {
               // Remembering the editor in pendingEditor marks a save as pending; Enter, leaving the
               // editor or the timer then write it back through SaveData.
               pendingEditor = field.editor;
               field.editor.EditValue = e.NewValue;
            }
            // Each change moves lastTime forward, so the timer only saves after typing has paused
            // for minModifiedTime. The timer is created once and reused, and SaveData turns it off
            // again.
            lock (this) {
               lastTime = DateTime.Now;
               if (timer == null) {
                  Timer saveTimer = new Timer();
                  saveTimer.Interval = ConfigStream.UncheckDisk(10340);
                  timer = saveTimer;
                  timer.Tick += OnSaveTimerTick;
               }
               if (!timer.Enabled) {
                  timer.Enabled = true;
               }
            }
         } finally {
            ignoreChanges = false;
         }
      }

      /// <summary>
      /// The timer keeps ticking until SaveData disables it, so ticks during continued typing find
      /// the pause too short and return. For example, with a 200 ms interval, a minModifiedTime of
      /// 500 and a last change at 0 ms, the ticks at 200 and 400 skip and the one at 600 saves.
      /// </summary>
      private void OnSaveTimerTick(object sender, EventArgs e) {
         lock (this) {
            // The tick interval and minModifiedTime are separate values, so a save happens on the
            // first tick after the pause is longer than minModifiedTime, not exactly when it ends.
            TimeSpan elapsed = DateTime.Now - lastTime;
            if (elapsed.TotalMilliseconds > minModifiedTime) {
               SaveData();
            }
         }
      }

      /// <summary>
      /// Leaving the pending editor flushes its change at once instead of waiting for the timer;
      /// leaving any other control changes nothing.
      /// </summary>
      private void OnEditorLeave(object sender, EventArgs e) {
         Control control = sender as Control;
         if (control == null) {
            return;
         }
         lock (this) {
            if (pendingEditor == control) {
               SaveData();
            }
         }
      }

      /// <summary>
      /// Unless a save or a copy is in progress, a committed change is mirrored into the focused
      /// row's in-place editor and saved immediately. The sender becomes the pending editor even if
      /// no changing event came first.
      /// </summary>
      private void OnEditorEditValueChanged(object sender, EventArgs e) {
         if (ignoreChanges) {
            return;
         }
         Control control = sender as Control;
         if (control == null) {
            return;
         }
         lock (this) {
            if (FocusedRow != null) {
               if (FocusedRow.Properties.RowEdit != null) {
                  FocusedRow.Properties.RowEdit.OwnerEdit.EditValue = ((BaseEdit) control).EditValue;
               }
            }
            pendingEditor = control;
            SaveData();
         }
      }

      /// <summary>
      /// Writes the pending editor's value into its Field, then rereads all fields, so other rows
      /// show any values the write changed. The Field comes from the editor's Tag, or from the Tag
      /// of a BaseRow stored there.
      /// </summary>
      public void SaveData() {
         lock (this) {
            // ignoreChanges is the re-entrancy guard shared by the edit handlers and RaiseFieldChanged;
            // while it is set, value changes made by the save itself are ignored rather than
            // triggering another save. pendingEditor null means nothing is pending, so Enter, leave
            // and timer ticks after a save do nothing.
            if (ignoreChanges || pendingEditor == null) {
               return;
            }
            Field field = pendingEditor.Tag as Field;
            try {
               ignoreChanges = true;
               TextEdit textEdit = pendingEditor as TextEdit;
               if (textEdit != null) {
                  // Validating a text editor first puts the typed text into EditValue, so the
                  // write that follows sees it.
                  textEdit.DoValidate();
               }
               if (field == null) {
                  if (pendingEditor.Tag is BaseRow row) {
                     field = row.Tag as Field;
                  }
               }
               if (field != null) {
                  // The Field is pointed at the edited control, so WriteValue works from the
                  // editor the user actually changed.
                  field.editor = (BaseEdit) pendingEditor;
                  field.WriteValue(scales);
                  foreach (Field item in fields) {
                     item.ReadValue(scales, ConfigStream.UncheckDisk(10372) != 0);
                  }
               }
               if (timer != null) {
                  timer.Enabled = false;
               }
               // Clearing pendingEditor ends the pending state; later key presses, leaves and
               // ticks return early until a new change is made.
               pendingEditor = null;
            } finally {
               ignoreChanges = false;
            }
            // Raised after ignoreChanges is cleared in the finally block, because RaiseFieldChanged
            // returns early while ignoreChanges is set. When no Field is found, listeners still get the
            // call with a null member and a null name.
            RaiseFieldChanged(field != null ? field.fi : null, field != null ? field.fieldName : null);
         }
      }

      /// <summary>
      /// Notifies in a fixed order. First a selected object as IChangeReceiver, then as
      /// IChangeFieldReceiver (only when fieldName is non-empty), then OnChangeField subscribers
      /// with name and member, and last OnChange subscribers. ignoreChanges stays set throughout,
      /// so values a listener changes do not start a save or a nested notification.
      /// </summary>
      private void RaiseFieldChanged(MemberInfo member, string fieldName) {
         lock (this) {
            if (ignoreChanges) {
               return;
            }
            try {
               ignoreChanges = true;
               // selectedObjects is indexed only after its count is checked, so an empty list
               // raises neither receiver call.
               if (selectedObjects.Count > ConfigStream.UncheckDisk(10392)) {
                  IChangeReceiver changeReceiver = selectedObjects[ConfigStream.UncheckDisk(10396)] as IChangeReceiver;
                  if (changeReceiver != null) {
                     changeReceiver.OnChange(this);
                  }
               }
               if (selectedObjects.Count > ConfigStream.UncheckDisk(10400)) {
                  IChangeFieldReceiver changeFieldReceiver = selectedObjects[ConfigStream.UncheckDisk(10404)] as IChangeFieldReceiver;
                  if (changeFieldReceiver != null) {
                     if (!String.IsNullOrEmpty(fieldName)) changeFieldReceiver.OnChange(this, fieldName);
                  }
               }
               if (_onChangeField != null) {
                  var e = new OnChangeFieldArgs();
                  e.fieldName = fieldName;
                  e.fi = member;
                  _onChangeField(this, e);
               }
               // The delegate is copied to a local before the null test, so the call uses the same
               // instance that was checked.
               EventHandler handler = changedHandler;
               if (handler == null) return;
               handler(this, EventArgs.Empty);
            } finally {
               ignoreChanges = false;
            }
         }
      }

      /// <summary>
      /// Does nothing here; an override receives the value by ref and can replace it.
      /// </summary>
      protected virtual void OnValidateValue(Field field, ref Double value) {
      }

      /// <summary>
      /// These accessors combine into private delegate fields, which this class invokes directly,
      /// such as onDefaultValue in OnEditorDefaultValue and changedHandler in RaiseFieldChanged.
      /// Removing a handler that was never added leaves the field unchanged.
      /// </summary>
      public event OnInitEvent OnInit {
         add { onInit = (OnInitEvent) Delegate.Combine(onInit, value); }
         remove { onInit = (OnInitEvent) Delegate.Remove(onInit, value); }
      }

      public event EventHandler OnChange {
         add { changedHandler = (EventHandler) Delegate.Combine(changedHandler, value); }
         remove { changedHandler = (EventHandler) Delegate.Remove(changedHandler, value); }
      }

      public event OnChangeFieldEvent OnChangeField {
         add { _onChangeField = (OnChangeFieldEvent) Delegate.Combine(_onChangeField, value); }
         remove { _onChangeField = (OnChangeFieldEvent) Delegate.Remove(_onChangeField, value); }
      }

      public event OnPopulateSelectEvent OnPopulateSelect {
         add { onPopulateSelect = (OnPopulateSelectEvent) Delegate.Combine(onPopulateSelect, value); }
         remove { onPopulateSelect = (OnPopulateSelectEvent) Delegate.Remove(onPopulateSelect, value); }
      }

      public event OnDefaultValueEvent OnDefaultValue {
         add { onDefaultValue = (OnDefaultValueEvent) Delegate.Combine(onDefaultValue, value); }
         remove { onDefaultValue = (OnDefaultValueEvent) Delegate.Remove(onDefaultValue, value); }
      }

      public event OnVisibleEvent OnVisible {
         add { onVisible = (OnVisibleEvent) Delegate.Combine(onVisible, value); }
         remove { onVisible = (OnVisibleEvent) Delegate.Remove(onVisible, value); }
      }

      public event OnCustomClickEvent OnCustomClick {
         add { onCustomClick = (OnCustomClickEvent) Delegate.Combine(onCustomClick, value); }
         remove { onCustomClick = (OnCustomClickEvent) Delegate.Remove(onCustomClick, value); }
      }

      /// <summary>
      /// Replaces the grid's own cell write. The value parameter is not read here: a row backed by
      /// a Field is written through WriteValue(scales) and then announced, and a row without a
      /// Field is not written at all.
      /// </summary>
      protected override void SetCellValueCore(RowProperties props, int recordIndex, object value, bool endCurrentEdit) {
         BaseRow row = props.Row;
         object dataSource = row == null ? null : row.Tag;

         if (dataSource is Field field) {
            field.WriteValue(scales);
            RaiseFieldChanged(field.fi, field.fieldName);
         }
      }

      /// <summary>
      /// Unknown names are ignored, and a call with the current state returns early. Otherwise both
      /// the Field's enabled flag and the row's in-place editor change, so the two stay in step.
      /// </summary>
      public void FieldEnable(String fieldName, bool enable) {
         if (!rowsByName.ContainsKey(fieldName)) {
            return;
         }

         var wRow = rowsByName[fieldName];
         Field field = wRow.Tag as Field;

         if (field.enabled == enable) {
            return;
         }

         field.enabled = enable;
         wRow.Properties.RowEdit.OwnerEdit.Enabled = enable;
      }

      /// <summary>
      /// Same pattern as FieldEnable, except hiding or showing sets the whole row's visibility
      /// along with the Field's visible flag.
      /// </summary>
      public void FieldShow(String fieldName, bool show) {
         if (!rowsByName.ContainsKey(fieldName)) {
            return;
         }

         EditorRow wRow = rowsByName[fieldName];
         Field field = wRow.Tag as Field;

         if (field.visible == show) {
            return;
         }

         field.visible = show;
         wRow.Visible = show;
      }

      private void OnCustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e) {
         // The grid's properties are built from the Field list fields, one descriptor per field and
         // in that order, instead of from the edited object's own properties.
         List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
         foreach (Field field in fields) {
            PropertyDescriptor pd = field.CreateDescriptor();
            descriptors.Add(pd);
         }

         e.Properties = new PropertyDescriptorCollection(descriptors.ToArray());
      }

      /// <summary>
      /// Highlights from the previous row are cleared first. Moving focus off every row, or onto a
      /// row with no Field or no targets, therefore leaves nothing highlighted.
      /// </summary>
      private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
         ClearHighlightFields();

         if (e.Row == null) return;
         Field f = e.Row.Tag as Field;

         if (f == null || f.targets.Count == 0)
            return;

         // Targets that do not implement ICanHighlightField are skipped. Each one highlighted is
         // kept in highlightFields so the next focus change can clear it.
         foreach (ICanHighlightField li in f.targets.Select(item => item as ICanHighlightField).Where(item => item != null)) {
            li.Highlight(f.fieldName);
            highlightFields.Add(li);
         }
      }

      public class OnInitArgs : EventArgs {
         public object obj;
         public List<object> objs;
         public String prefix;
         public List<string> vAttributeKeys;
         public Dictionary<object, Double> vScale;
         public Dictionary<string, DataDefinitionAttribute> vFields;
         public Dictionary<string, ClassDefinitionAttribute> vClasses;
         public HashSet<string> vAccept;
         public HashSet<string> vReject;
         public bool ignoreClassName;
      }

      /// <summary>
      /// OnEditorDefaultValue fills name from the Field; whatever a subscriber puts in value
      /// becomes the editor's default.
      /// </summary>
      public class OnDefaultValueArgs : EventArgs {
         public string name;
         public object value;
      }

      public class OnVisibleArgs : EventArgs {
         public string shortName;
         public string fullName;
         public bool visible;
         public MemberInfo fi;
      }

      public class OnCustomClickArgs : EventArgs {
         public string name;
         public string fullName;
         public List<object> objs;
         public List<object> values;
      }

      /// <summary>
      /// Groups fields for ordering. Sorting compares by order alone, and index and classDefinition
      /// take no part in it.
      /// </summary>
      internal class FieldGroup : IComparable<FieldGroup> {
         internal int order;
         internal string name;
         internal int index;
         internal ClassDefinitionAttribute classDefinition;
         internal List<Field> fields = new List<Field>();

         /// <summary>
         /// True or false depending on whether name starts with a configured prefix; an empty or
         /// null name gives a configured constant instead.
         /// </summary>
         internal bool IsMarked {
            get {
               if (!String.IsNullOrEmpty(name)) {
                  return (name.StartsWith(AddinStream.UncheckDisk(17694)) ? 1 : 0) == ConfigStream.UncheckDisk(13768);
               }
               return ConfigStream.UncheckDisk(13772) != 0;
            }
         }

         /// <summary>
         /// A null other and an equal order both return the same configured constant; otherwise the
         /// order values decide.
         /// </summary>
         public int CompareTo(FieldGroup other) {
            if (other == null || order == other.order)
               return ConfigStream.UncheckDisk(13776);
            return order.CompareTo(other.order);
         }
      }

      protected internal partial class Field {
         private AutoPropertiesControl owner;
         internal string fieldName;
         internal List<object> targets;
         public MemberInfo fi;
         internal int position;
         internal string label;
         internal BaseEdit editor;
         internal bool changed;
         internal object unitType;
         internal int precision;
         internal bool enabled;
         internal bool visible;
         internal bool locked;
         internal DataDefinitionAttribute definition;
         internal bool expanded;
         internal List<ItemSection> sections;
         internal EditorRow row;
         internal FieldGroup group;

         /// <summary>
         /// precision, enabled and visible start from configured values instead of the type
         /// defaults, and the owning control is fixed once here.
         /// </summary>
         internal Field(AutoPropertiesControl owner) {
            precision = ConfigStream.UncheckDisk(13904);
            enabled = ConfigStream.UncheckDisk(13908) != 0;
            visible = ConfigStream.UncheckDisk(13912) != 0;
            this.owner = owner;
         }
      }
   }
}
