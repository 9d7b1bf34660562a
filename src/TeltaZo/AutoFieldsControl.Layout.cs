/*
 * Lays out generated field editors in a panel and builds those fields from definition attributes.
 * AddField screens a name against acceptedNames, rejectedNames and fieldDefinitions, then finds or
 * creates the FieldGroup for its group label. It builds a CheckEdit plus an optional caption from
 * CreateLabel, reads the value and inserts the entry into the group's list by index. LayOutGroup
 * later walks a group's list in that order and places captions, separator lines, labels and
 * editors on a column grid whose span widths come from columnSizes. It wraps rows as columns run
 * out and reports the group's height. IsVisible defers visibility to the host's onVisible handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo {
  public partial class AutoFieldsControl : PanelControl, ISupportInitialize {
    /// <summary>
    /// Places each field of group into controls, starting at startTop and shifted right by indent,
    /// and writes the vertical space used to height. Widths come from sizes, where sizes[n - 1] is
    /// the pixel width spanning n grid columns.
    /// </summary>
    void LayOutGroup(ControlCollection controls, FieldGroup group, int indent, int startTop, out int height, bool addSpacing) {
      // The painter keeps the group and, when there is a caption, the panel it draws on through
      // PaintCaption.
      var painter = new GroupCaptionPainter {
        group = group
      };
      int left = Padding.Left;
      int top = startTop;
      // posX is the x cursor of the current row and goes back to left + indent whenever a new row
      // starts.
      int posX = left + indent;
      // usedColumns counts grid columns taken in the current row, offsets included, and decides
      // when the next field must wrap.
      int usedColumns = 0;
      var container = controls;
      var sizes = columnSizes;
      var columns = LayoutColumns;
      // rowHeight tracks the tallest element of the open row; it is added to top only when that
      // row closes.
      int rowHeight = 0;
      GroupControl groupButton = null;
      PanelControl groupPanel = null;
      // A captioned group gets its caption panel first, and top moves past it so the first row of
      // fields starts below the caption.
      if (painter.group.HasCaption) {
        top += BaseLibNet2020.ConfigStream.UncheckDisk(3656);
        var panel = new PanelControl();
        panel.BorderStyle = (BorderStyles)BaseLibNet2020.ConfigStream.UncheckDisk(3660);
        panel.Top = top;
        panel.Height = BaseLibNet2020.ConfigStream.UncheckDisk(3664);
        panel.Left = left + BaseLibNet2020.ConfigStream.UncheckDisk(3668);
        // The panel width follows ClientSize, so the caption stretches across the control less a
        // fixed margin.
        panel.Width = ClientSize.Width - BaseLibNet2020.ConfigStream.UncheckDisk(3672);
        painter.panel = panel;
        painter.panel.Paint += painter.PaintCaption;
        controls.Add(painter.panel);
        top += painter.panel.Height + BaseLibNet2020.ConfigStream.UncheckDisk(3676);
      }

      bool captionRow = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3680) != 0;
      bool spaced = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3684) != 0;
      // Each field takes one of two paths: a SeparatorDefinitionAttribute becomes a full-width
      // caption row and skips the rest of the loop, while any other field gets an optional
      // separator line and then its label and editor.
      foreach(var field in group.fields) {
        // Caption dei gruppi.
        if (field.definition is SeparatorDefinitionAttribute) {
          // Introduco gli spazi necessari se il campo non è il primo.
          if (rowHeight > BaseLibNet2020.ConfigStream.UncheckDisk(3688)) {
            // Closing the open row here keeps the caption from overlapping fields placed above it.
            top += rowHeight; // Spazio basato sull'altezza massima dei campi nel blocco.
            rowHeight = 0;
          }

          usedColumns = 0;
          posX = left + indent;
          var separatorLabel = field.detailsControl as LabelControl;
          // The caption label starts a fresh row at the indent and spans sizes[columns - 1], the
          // whole grid; with 4 columns that is sizes[3].
          separatorLabel.Location = new Point(posX, top + BaseLibNet2020.ConfigStream.UncheckDisk(3700));
          separatorLabel.Width = sizes[columns - 1];
          container.Add(field.detailsControl);
          top += BaseLibNet2020.ConfigStream.UncheckDisk(3708);
          continue;
        }

        // When the field asks for a separator line, the current row is closed before the line is
        // drawn, so the line and this field begin at the left edge.
        if (field.separatorSize > BaseLibNet2020.ConfigStream.UncheckDisk(3712)) {
          // Introduco gli spazi necessari se il campo
          // non è il primo e non ci sono spazi aggiunti in precedenza.
          if (!spaced) {
            top += BaseLibNet2020.ConfigStream.UncheckDisk(3716);
          }

          usedColumns = 0;
          posX = left + indent;
          if (rowHeight > 0) {
            // An open row adds its height plus two gap values, so the line sits clear of the
            // tallest element above it.
            top += rowHeight + BaseLibNet2020.ConfigStream.UncheckDisk(3728) + BaseLibNet2020.ConfigStream.UncheckDisk(3732);
            rowHeight = 0;
          }

          // Inserisco il separatore (orizzontale).
          var line = new LabelControl();
          line.Text = string.Empty;
          line.AutoSizeMode = (LabelAutoSizeMode)BaseLibNet2020.ConfigStream.UncheckDisk(3740);
          line.Location = new Point(posX, top);
          // separatorSize is limited to columns before sizes is indexed, so a separator never asks
          // for more columns than the grid has.
          line.Width = sizes[Math.Min(field.separatorSize, columns) - BaseLibNet2020.ConfigStream.UncheckDisk(3744)];
          line.Height = 2;
          line.LineLocation = (LineLocation)BaseLibNet2020.ConfigStream.UncheckDisk(3752);
          line.LineOrientation = (LabelLineOrientation)BaseLibNet2020.ConfigStream.UncheckDisk(3756);
          line.LineVisible = BaseLibNet2020.ConfigStream.UncheckDisk(3760) != 0;
          container.Add(line);
          top += BaseLibNet2020.ConfigStream.UncheckDisk(3764); // Margine superiore separatore.
          // spaced records that spacing was already added, which lets the caption logic below skip
          // adding more.
          spaced = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3768) != 0;
        }

        // Stabilizzo la larghezza della label.
        int labelSize;
        // A field without a details control has no label columns. A plain LabelControl under one
        // specific LabelPosition also gets none, and its height is then added on top of hRow when
        // the row height is computed.
        if (field.detailsControl != null) {
          if ((int)this.LabelPosition != BaseLibNet2020.ConfigStream.UncheckDisk(3772)
            || field.detailsControl as LabelControl == null) {
            labelSize = Math.Min(columns, field.labelSize);
          } else {
            labelSize = 0;
          }
        }
        else {
          labelSize = 0x0; 
        }
        int labelColumns = labelSize;

        // Both spans are limited to the grid, and then shrunk until label plus editor fit. The
        // editor shrinks first, and the label gives up one column per pass while the pair is still
        // too wide. Once the editor is at its floor, only the label shrinks. With nothing left to
        // shrink, the loop stops.
        int editColumns = Math.Min(columns, field.editSize);
        while(labelColumns + editColumns > columns) {
          if (editColumns > BaseLibNet2020.ConfigStream.UncheckDisk(3784)) {
            editColumns -= BaseLibNet2020.ConfigStream.UncheckDisk(3788);
            if ((labelColumns + editColumns > columns) && (labelColumns > 0)) {
              labelColumns -= 1;
            }
          } else if (labelColumns > 0) {
            labelColumns -= 1;
          } else {
            break;
          }
        }

        // Inserisco il control nella chart.
        int offsetColumns = Math.Min(field.leftOffsetSize, columns - labelColumns - editColumns);
        // The left offset is a span of columns before the label, sizes[n - 1] wide for n columns,
        // and its gap. With no offset columns, a fixed width is used instead of indexing sizes.
        int offsetWidth = offsetColumns > BaseLibNet2020.ConfigStream.UncheckDisk(3808)
          ? sizes[offsetColumns - 1] + BaseLibNet2020.ConfigStream.UncheckDisk(3816)
          : BaseLibNet2020.ConfigStream.UncheckDisk(3812);

        int fieldColumns = labelColumns + editColumns;
        // A row wraps when the field and its offset do not fit in the columns left, or when the
        // field requests a new line and the row already holds something. With columns 4,
        // usedColumns 3 and a field needing 2, 5 > 4 wraps.
        if (((usedColumns + fieldColumns + offsetColumns) > columns) || (field.newLine && posX > left + indent)) {
          usedColumns = 0;
          posX = left + indent;
          // After a caption row, top advances by a fixed step rather than the row height, and
          // captionRow, rowHeight and spaced are reset for the new row.
          top += !captionRow ? rowHeight + BaseLibNet2020.ConfigStream.UncheckDisk(3828) : BaseLibNet2020.ConfigStream.UncheckDisk(3824);
          captionRow = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3832) != 0;
          rowHeight = BaseLibNet2020.ConfigStream.UncheckDisk(3836);
          spaced = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3840) != 0;
        }

        // cursor is the x position inside the row, after the offset; it moves past the label and
        // then past the editor.
        int cursor = posX + offsetWidth;
        if (field.detailsControl != null) {
          field.detailsControl.Location = new Point(cursor, top);
          // The label spans labelColumns, or editColumns when the label has no columns of its own.
          field.detailsControl.Width = sizes[(labelColumns > 0) ? labelColumns - 1 : editColumns - 1];
          field.detailsControl.Height = this.hRow;
          // The label is positioned in every case but joins the container only when it has text.
          if (!string.IsNullOrEmpty(field.detailsControl.Text)) {
            container.Add(field.detailsControl);
          }

          // Indentazione label.
          if (labelColumns > 0) {
            // When the label has no columns, the cursor stays put and the editor starts at the
            // same x as the label.
            cursor += field.detailsControl.Width + BaseLibNet2020.ConfigStream.UncheckDisk(3860);
          }

          // For a BarCaption, the definition is cast to CaptionDefinitionAttribute. A full caption
          // opens a caption row, adds spacing unless some was already added, and snaps to the
          // current top. The mini form sits at an offset and counts as one normal row.
          if (field.detailsControl as BarCaption != null) {
            if (!((CaptionDefinitionAttribute)field.definition).mini) {
              if (!captionRow) {
                captionRow = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3864) != 0;
                if (!spaced) {
                  top += BaseLibNet2020.ConfigStream.UncheckDisk(3868);
                }

                field.detailsControl.Top = top;
              }

              field.detailsControl.Height = BaseLibNet2020.ConfigStream.UncheckDisk(3872);
              rowHeight = Math.Max(BaseLibNet2020.ConfigStream.UncheckDisk(3876), rowHeight);
            }
            else {
              field.detailsControl.Top = top + BaseLibNet2020.ConfigStream.UncheckDisk(3880);
              field.detailsControl.Height = BaseLibNet2020.ConfigStream.UncheckDisk(3884);
              rowHeight = Math.Max(this.hRow, rowHeight);
            }
          }
          else if (labelColumns > 0) {
            // A label with columns lets the row grow to whichever is tallest among hRow, the label
            // and the row so far.
            rowHeight = MathUti.Max(this.hRow, field.detailsControl.Height, rowHeight);
          }
          else {
            // A label without columns stacks above the editor, so the row needs hRow plus the
            // label's height.
            rowHeight = Math.Max(this.hRow + field.detailsControl.Height, rowHeight);
          }
        }

        if (field.baseControl != null) {
          int editHeight = field.baseControl.Height;
          CheckDefinitionAttribute check;
          if (field.baseControl as MemoEdit != null) {
            // A MemoEdit's height comes from the rows of its StringDefinitionAttribute: rows times
            // hRow plus a gap between rows; with 3 rows and hRow 20 that is 60 plus two gaps.
            int lines = ((StringDefinitionAttribute)field.definition).rows;
            editHeight = lines * this.hRow + (lines - 1) * BaseLibNet2020.ConfigStream.UncheckDisk(3896);
          }

          // The row grows to the editor's height so the next row clears it.
          rowHeight = Math.Max(editHeight, rowHeight);
          field.baseControl.Height = editHeight;
          // The editor's width is sizes[editColumns - 1], which needs editColumns to be at least 1
          // here.
          int editWidth = sizes[editColumns - 0x1];
          // A check box without its own text is made square and aligned inside the editor span;
          // with editWidth 100 and a 20 pixel box, Center shifts it 40 and Far shifts it 80, while
          // Near leaves it at the cursor.
          if ((check = field.definition as CheckDefinitionAttribute) != null
            && !check.nativeLabel) {
            int checkLeft = cursor;
            field.baseControl.Width = field.baseControl.Height;
            switch (check.alignment) {
            case StringAlignment.Center:
              checkLeft += (editWidth - field.baseControl.Width) / 0x2;
              break;
            case StringAlignment.Far:
              checkLeft += editWidth - field.baseControl.Width;
              break;
            default:
              break;
            }

            field.baseControl.Location = new Point(checkLeft, top);
          }
          else {
            RadioDefinitionAttribute radio;
            // Radio editors without their own text follow the same square sizing and alignment as
            // check boxes.
            if ((radio = field.definition as RadioDefinitionAttribute) != null
              && !radio.nativeLabel) {
              int radioLeft = cursor;
              field.baseControl.Width = field.baseControl.Height;
              switch (radio.alignment) {
              case StringAlignment.Center:
                radioLeft += (editWidth - field.baseControl.Width) / BaseLibNet2020.ConfigStream.UncheckDisk(3908);
                break;
              case StringAlignment.Far:
                radioLeft += editWidth - field.baseControl.Width;
                break;
              default:
                break;
              }

              field.baseControl.Location = new Point(radioLeft, top);
            }
            else {
              CustomControl custom;
              if ((custom = field.baseControl as CustomControl) != null) {
                // A CustomControl receives the same column sizes array that this layout uses.
                custom.sizes = sizes;
              }  

              field.baseControl.Location = new Point(cursor, top);
              field.baseControl.Width = editWidth;
            }
          }

          container.Add(field.baseControl);
          // The cursor moves past the editor and a gap, so a following field on the same row
          // starts after it.
          cursor += (editWidth + BaseLibNet2020.ConfigStream.UncheckDisk(3912));
        }

        // Offset columns count toward usedColumns, and posX continues from the cursor so the next
        // field lines up after this one.
        usedColumns += fieldColumns + offsetColumns;
        posX = cursor;
      }

      // After the last field, the open row's height is added to top so the reported height
      // includes it.
      if (posX > 0) {
        top += rowHeight;
        rowHeight = 0;
        spaced = (byte)BaseLibNet2020.ConfigStream.UncheckDisk(3924) != 0;
      }

      // Bottone in fondo al gruppo.
      if (groupButton != null) {
        top += captionRow ? BaseLibNet2020.ConfigStream.UncheckDisk(3932) : BaseLibNet2020.ConfigStream.UncheckDisk(3928);
        controls.Add(groupButton);
        groupButton.CalcBestSize();
        groupButton.TabStop = BaseLibNet2020.ConfigStream.UncheckDisk(3936) != 0;
        groupButton.SendToBack();
        groupButton.Height = groupButton.Height + (top - groupPanel.Height);
        height = groupButton.Height;
      }
      else {
        // Without a group button, the height is the distance from startTop to the final top,
        // caption panel included.
        height = top - startTop;
      }

      collectInitialControls = BaseLibNet2020.ConfigStream.UncheckDisk(3940) != 0;
    }
    /// <summary>
    /// Builds the caption label for a definition. It returns null when there is no label text or
    /// when the field's name, or its dummy name, is listed in rejectedNames.
    /// </summary>
    LabelControl CreateLabel(DataDefinitionAttribute definition) {
      if (string.IsNullOrEmpty(definition.label)) {
        return null;
      }

      if (rejectedNames.Contains(definition.name)) {
        return null;
      } 

      var labelDefinition = definition as LabelDefinitionAttribute;
      if (labelDefinition != null) {
        if (!string.IsNullOrEmpty(labelDefinition.dummyName)) {
          if (rejectedNames.Contains(labelDefinition.dummyName)) {
            return null;
          }
        }
      }
      // Caption.
      LabelControl label = new LabelControl();
      label.AllowHtmlString = BaseLibNet2020.ConfigStream.UncheckDisk(4128) != 0;
      label.AllowHtmlTextInToolTip = (DefaultBoolean)BaseLibNet2020.ConfigStream.UncheckDisk(4132);
      // The caption text goes through SirioUti.BuilderQuery with localizerPrefix, and the tooltip
      // repeats the resulting text.
      label.Text = SirioBase.SirioUti.BuilderQuery(definition.label, BaseLibNet2020.ConfigStream.UncheckDisk(4136) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(4140) != 0, localizerPrefix);
      label.UseMnemonic = BaseLibNet2020.ConfigStream.UncheckDisk(4144) != 0;
      // The auto-size mode depends on whether the raw label contains a particular fixed string.
      label.AutoSizeMode = (LabelAutoSizeMode)(definition.label.Contains(BaseLibNet2020.AddinStream.UncheckDisk(1790)) ? BaseLibNet2020.ConfigStream.UncheckDisk(4148) : BaseLibNet2020.ConfigStream.UncheckDisk(4152));
      label.Appearance.ForeColor = SystemColors.ControlText;
      label.ToolTip = label.Text;
      // Under one LabelPosition the alignment is fixed. Otherwise labelAlignment maps to
      // HorzAlignment by adding one to its numeric value, so 0 becomes 1.
      label.Appearance.TextOptions.HAlignment = (int)this.LabelPosition == BaseLibNet2020.ConfigStream.UncheckDisk(4156)
        ? (HorzAlignment)BaseLibNet2020.ConfigStream.UncheckDisk(4160)
        : (HorzAlignment)((int)definition.labelAlignment + 1);
      label.Enabled = definition.enabled;
      NumberDefinitionAttribute number;
      if ((number = definition as NumberDefinitionAttribute) != null) {
        if (!string.IsNullOrEmpty(number.measureUnit)
        && (int)number.unitTarget == BaseLibNet2020.ConfigStream.UncheckDisk(4164)) {
          // A number field whose unitTarget matches gets its measure unit appended to the caption,
          // between two fixed strings.
          label.Text += BaseLibNet2020.AddinStream.UncheckDisk(2188) + number.measureUnit + BaseLibNet2020.AddinStream.UncheckDisk(1516);
        }
      }

      return label;
    }
    /// <summary>
    /// Asks the host, through onVisible, whether a field should be shown. The handler receives the source,
    /// the member and the name, and it may change visible before the result is read back. With no
    /// handler or no name, a fixed default is returned.
    /// </summary>
    bool IsVisible(object source, MemberInfo member, string name) {
      // Serve a nascondere i controlli, 
      // a seconda del dato corrente in input restituisce
      // true o false.
      if (onVisible == null || string.IsNullOrEmpty(name)) {
        return BaseLibNet2020.ConfigStream.UncheckDisk(4168) != 0;
      }

      var args = new OnVisibleArgs {
        o = source,
        fi = member,
        name = name,
        visible = BaseLibNet2020.ConfigStream.UncheckDisk(4172) != 0
      };
      // The handler runs synchronously, so whatever it leaves in args.visible is returned.
      onVisible(this, args);
      return args.visible;
    }
    // Metodo chiamato in autofieldcontrol.
    bool AddField(Stack<ClassDefinitionAttribute> classes, Dictionary<string, FieldGroup> groups, CheckDefinitionAttribute definition, string name, bool newLine, int separator, MemberInfo member, object source) {
      // A non-empty acceptedNames acts as a list of allowed names: any other field is dropped.
      if (acceptedNames.Count > BaseLibNet2020.ConfigStream.UncheckDisk(4652)) {
        if (!acceptedNames.Contains(name)) {
          return BaseLibNet2020.ConfigStream.UncheckDisk(4656) != 0;
        }
      }

      // A name in rejectedNames is dropped even if acceptedNames lists it.
      if (this.rejectedNames.Contains(name)) {
        return BaseLibNet2020.ConfigStream.UncheckDisk(4660) != 0;
      }

      // When a source object is present, only names registered in fieldDefinitions are laid out.
      if (!fieldDefinitions.ContainsKey(name) && source != null) {
        return BaseLibNet2020.ConfigStream.UncheckDisk(4664) != 0;
      }

      CheckDefinitionAttribute overrideDefinition;
      // A definition stored in fieldDefinitions for this name replaces the one from the attribute.
      if ((overrideDefinition = fieldDefinitions[name] as CheckDefinitionAttribute) != null) {
        definition = overrideDefinition;
      }

      // The class on top of the stack supplies the group defaults, with defaultClassDefinition as the
      // fallback when the stack is empty.
      var classDefinition = DaltaraUti.PeekSecure(classes) ?? AutoFieldsControl.defaultClassDefinition;
      // Invisible definitions return before a group is looked up, so no group is created for a
      // field that will not be shown.
      if (!definition.visible) {
        return BaseLibNet2020.ConfigStream.UncheckDisk(4668) != 0;
      }

      // The group key comes from the field's group label, otherwise from the class's, otherwise
      // the empty string, so fields with no label in either place share one unnamed group.
      string groupName = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
      FieldGroup group;
      if (groups.ContainsKey(groupName)) {
        group = groups[groupName];
      }
      else {
        // The first field to reach a new group name sets that group's order from its groupIndex,
        // while the unnamed group takes a fixed order. The group size comes from the class
        // definition.
        var newGroup = new FieldGroup {
          classDefinition = classDefinition, 
          order = string.IsNullOrEmpty(groupName) ? BaseLibNet2020.ConfigStream.UncheckDisk(4672) : definition.groupIndex,
          caption = SirioBase.SirioUti.BuilderQuery(groupName, BaseLibNet2020.ConfigStream.UncheckDisk(4676) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(4680) != 0, localizerPrefix),
          size = classDefinition.size
        };
        group = newGroup;
        groups[groupName] = group;
      }

      // beginRow and separatorSize from the definition override the newLine and separator passed
      // in.
      if (definition.beginRow) {
        newLine = true;
      }

      if (definition.separatorSize > BaseLibNet2020.ConfigStream.UncheckDisk(4688)) {
        separator = definition.separatorSize;
      }

      var field = new FieldEntry(this) {
        objs = source,
        fi = member,
        definition = definition,
        fieldName = name
      };

      // Inserisco il campo. 
      var checkEdit = new CheckEdit();
      checkEdit.Text = string.Empty;
      // The editor's Tag holds its FieldEntry.
      checkEdit.Tag = field;
      checkEdit.ToolTip = SirioBase.SirioUti.BuilderQuery(definition.tooltip, BaseLibNet2020.ConfigStream.UncheckDisk(4692) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(4696) != 0, localizerPrefix);
      checkEdit.AllowHtmlTextInToolTip = (DefaultBoolean)BaseLibNet2020.ConfigStream.UncheckDisk(4700);
      checkEdit.Enabled = definition.enabled;
      var edit = checkEdit;
      // Handlers run in subscription order, so OnEditorEditValueChanged sees each change before
      // SaveIfPending does.
      edit.EditValueChanged += new EventHandler(OnEditorEditValueChanged);
      edit.EditValueChanged += SaveIfPending;
      edit.KeyDown += OnEditorKeyDown;
      // With a native label, the check box draws its own text, and nothing is added for it when
      // the label is empty. textOnTheRight chooses the glyph side, and alignment chooses the text
      // alignment among three values.
      if (definition.nativeLabel) {
        if (!string.IsNullOrEmpty(definition.label)) {
          edit.Properties.AllowHtmlDraw = (DefaultBoolean)BaseLibNet2020.ConfigStream.UncheckDisk(4704);
          edit.AllowHtmlTextInToolTip = (DefaultBoolean)BaseLibNet2020.ConfigStream.UncheckDisk(4708);
          edit.Text = SirioBase.SirioUti.BuilderQuery(definition.label, BaseLibNet2020.ConfigStream.UncheckDisk(4712) != 0, BaseLibNet2020.ConfigStream.UncheckDisk(4716) != 0, localizerPrefix);
          edit.Properties.GlyphAlignment = (HorzAlignment)(
            definition.textOnTheRight
            ? BaseLibNet2020.ConfigStream.UncheckDisk(4720)
            : BaseLibNet2020.ConfigStream.UncheckDisk(4724));
          edit.Properties.Appearance.TextOptions.HAlignment = (HorzAlignment)(
            definition.alignment == StringAlignment.Near
            ? BaseLibNet2020.ConfigStream.UncheckDisk(4740)
            : ((int)definition.alignment == BaseLibNet2020.ConfigStream.UncheckDisk(4728)
            ? BaseLibNet2020.ConfigStream.UncheckDisk(4736)
            : BaseLibNet2020.ConfigStream.UncheckDisk(4732)));
        }
      } 

      field.baseControl = edit;
      field.index = definition.index;
      // With a native label, the label span comes from a fixed value instead of labelSize, and no
      // separate caption control is built below.
      field.labelSize = definition.nativeLabel ? BaseLibNet2020.ConfigStream.UncheckDisk(4744) : definition.labelSize;
      field.editSize = definition.editSize;
      field.newLine = newLine;
      field.separatorSize = separator;
      field.leftOffsetSize = definition.leftOffsetSize;
      newLine = false;
      separator = BaseLibNet2020.ConfigStream.UncheckDisk(4752);
      // La caption non è presente quando il campo è di tipo booleano.
      if (!definition.nativeLabel) {
        field.detailsControl = this.CreateLabel(definition);
      }

      int position = BaseLibNet2020.ConfigStream.UncheckDisk(4756);
      // The insertion point is the first entry whose index is larger than the new one, so equal
      // indexes keep arrival order; with indexes 1, 3, 3, 5 a new 3 lands at position 3, before
      // the 5.
      for (position = 0; position < group.fields.Count; position += 1) {
        int index = group.fields[position].index;
        if (definition.index < index) {
          break;
        }
      }

      // The value is read before the field is stored; entries collects fields from every group,
      // while the group list holds only this group's fields in index order.
      field.ReadValue(scales, false);
      entries.Add(field);
      group.fields.Insert(position, field);
      return BaseLibNet2020.ConfigStream.UncheckDisk(4772) != 0;
    }
  }
}
