using System.Collections.Generic;

namespace BaseLibNet2020
{
	/// <summary>
	/// The library's numeric constants by offset. No data for them is in the repository: each value
	/// is worked out from the one call site that reads it (see the comment on its line). Groups are
	/// by reading file, in offset order; a file that comes into the build appends its group.
	/// </summary>
	internal sealed class ConfigStream
	{
		private static readonly Dictionary<int, double> table = new Dictionary<int, double>
		{
			// TeltaZo/BindingDictionary.cs
			{ 324, 20 },	// BindingFlags Instance | Public: the key property read by GetKey
			{ 328, 0 },	// ListChangedType.Reset: Reset(dictionary) reloads the whole list
			{ 332, 0 },	// index of that Reset notice
			{ 336, 0 },	// false: Remove refused
			{ 340, -1 },	// Add(object) of a value that is not T: no index, as in BindingList
			{ 344, 1 },	// Count - 1: index of the item just added
			{ 348, 0 },	// false: AddNew(genEvents) quiet, since AddNew() raises the add itself
			{ 352, 1 },	// Count - 1: index of the item just added
			{ 356, 0 },	// false: base constructor skips Init, the constructor calls it after setup
			{ 11188, 1 },	// true: WhereEventArgs.accept, an item is listed unless OnWhere clears it
			// TeltaZo/AutoFieldsControl.cs
			{ 3532, 1.6 },	// row height as a multiple of the default font's line height (13 px gives 21)
			{ 3540, 1 },	// BorderStyles.NoBorder: the panel draws no border of its own
			{ 3544, 1 },	// design-time diagonal: one pixel in from the right edge
			{ 3548, 1 },	// and from the bottom edge
			{ 3552, 1 },	// second diagonal: one pixel in from the right edge
			{ 3556, 1 },	// and from the bottom edge
			{ 3560, 1 },	// design-time frame: width one pixel short, so the right line shows
			{ 3564, 1 },	// height one pixel short, so the bottom line shows
			{ 3568, 1 },	// at least one column
			{ 3572, 0 },	// nothing added to the width before dividing it into columns
			{ 3576, 0 },	// maxSize 0: no column cap
			{ 3580, 0 },	// false: the child controls are copied into initialControls only once
			{ 3584, -1 },	// no tab control: no page to select again
			{ 3588, 0 },	// first page index
			{ 3592, 0 },	// false: RefreshFields writes every editor, changed or not
			{ 3596, 42 },	// '*': the wildcard that ends a rejected name pattern; also ShowInTaskbar (true) of the measuring form
			{ 3600, -10000 },	// measuring form placed off screen (x)
			{ 3604, -10000 },	// (y)
			{ 3608, 300 },	// measuring form width
			{ 3612, 300 },	// measuring form height
			{ 3616, 0 },	// FormStartPosition.Manual: the form goes where Location says
			{ 3620, 0 },	// select the one page
			{ 3624, 0 },	// the one page
			{ 3628, 4 },	// gap between columns, taken from each column's width
			{ 3632, 0 },	// spans start at the left edge
			{ 3636, 0 },	// first column
			{ 3640, 4 },	// gap between columns, added after each span
			{ 3644, 1 },	// one column per step
			{ 5856, 1 },	// true: the first rebuild copies the designer's child controls into initialControls
			{ 5860, 3 },	// padding on every side of the panel
			{ 5864, 0 },	// fallback ClassDefinitionAttribute: size
			{ 5868, 1 },	// visible
			{ 5872, 0 },	// index
			{ 5876, 0 },	// beginRow false
			{ 5880, 0 },	// separator false
			{ 5884, 1 },	// enabled
			{ 5888, 1 },	// useAsNamePrefix
			{ 5892, 2147483647 },	// order: Int32.MaxValue, after every ordered class
			{ 5896, 2000 },	// DefaultModifiedTime: an edit is saved 2 s after the last change
			{ 5900, 0 },	// tab header height not measured yet
			// TeltaZo/AutoFieldsControl.Layout.cs
			{ 3656, 6 },	// space above a group caption
			{ 3660, 1 },	// BorderStyles.NoBorder: the caption panel has no frame
			{ 3664, 20 },	// group caption height
			{ 3668, 0 },	// caption starts at the left padding
			{ 3672, 6 },	// caption width: client width less the padding on both sides
			{ 3676, 4 },	// space below a group caption
			{ 3680, 0 },	// false: no caption row yet
			{ 3684, 0 },	// false: no space added yet
			{ 3688, 0 },	// a row is open when its height is above 0
			{ 3700, 2 },	// separator caption two pixels down
			{ 3708, 20 },	// height of a separator caption
			{ 3712, 0 },	// a separator line when its size is above 0
			{ 3716, 6 },	// space above a separator line
			{ 3728, 4 },	// vertical spacing after the open row
			{ 3732, 4 },	// separator margin
			{ 3740, 2 },	// LabelAutoSizeMode.Vertical: the line keeps the width it is given
			{ 3744, 1 },	// sizes[n - 1] spans n columns
			{ 3752, 5 },	// LineLocation.Center
			{ 3756, 1 },	// LabelLineOrientation.Horizontal
			{ 3760, 1 },	// true: the line is drawn
			{ 3764, 6 },	// space below a separator line
			{ 3768, 1 },	// true: space was added
			{ 3772, 1 },	// LabelPositionType.Top: labels above take no columns of their own
			{ 3784, 1 },	// an editor keeps at least one column
			{ 3788, 1 },	// one column less
			{ 3808, 0 },	// an offset when it spans columns
			{ 3812, 0 },	// no offset
			{ 3816, 4 },	// gap after the offset
			{ 3824, 2 },	// after a caption row
			{ 3828, 4 },	// vertical spacing between rows
			{ 3832, 0 },	// false: the new row holds no caption
			{ 3836, 0 },	// new row height
			{ 3840, 0 },	// false: no space added yet
			{ 3860, 4 },	// gap between label and editor
			{ 3864, 1 },	// true: a caption row
			{ 3868, 6 },	// space above a caption
			{ 3872, 24 },	// caption height
			{ 3876, 24 },	// row height of a caption
			{ 3880, 2 },	// mini caption two pixels down
			{ 3884, 16 },	// mini caption height
			{ 3896, 4 },	// gap between the lines of a memo
			{ 3908, 2 },	// halves: centres the radio button
			{ 3912, 4 },	// gap after an editor
			{ 3924, 0 },	// false: no space added yet
			{ 3928, 8 },	// space above the group button
			{ 3932, 4 },	// after a caption row
			{ 3936, 0 },	// false: the group button takes no focus
			{ 3940, 0 },	// false: generated controls are not copied into initialControls
			{ 4128, 1 },	// true: caption markup
			{ 4132, 0 },	// DefaultBoolean.True
			{ 4136, 0 },	// localizing flags of the caption
			{ 4140, 1 },
			{ 4144, 0 },	// false: '&' shows as it is
			{ 4148, 2 },	// LabelAutoSizeMode.Vertical: a caption with a line break grows down
			{ 4152, 3 },	// LabelAutoSizeMode.None: the layout sets the width
			{ 4156, 1 },	// LabelPositionType.Top
			{ 4160, 1 },	// HorzAlignment.Near: a caption above its editor starts at its left
			{ 4164, 1 },	// ShowUnitTarget.Label: the unit goes into the caption
			{ 4168, 1 },	// true: shown when no handler decides
			{ 4172, 1 },	// true: shown unless the handler says otherwise
			{ 4652, 0 },	// an allow-list when it holds a name
			{ 4656, 0 },	// false: not laid out
			{ 4660, 0 },	// false
			{ 4664, 0 },	// false
			{ 4668, 0 },	// false
			{ 4672, 0 },	// an unnamed group's order
			{ 4676, 1 },	// localizing flags of the group name
			{ 4680, 1 },
			{ 4688, 0 },	// a separator when its size is above 0
			{ 4692, 1 },	// localizing flags of the tooltip
			{ 4696, 1 },
			{ 4700, 0 },	// DefaultBoolean.True
			{ 4704, 0 },	// DefaultBoolean.True
			{ 4708, 0 },	// DefaultBoolean.True
			{ 4712, 1 },	// localizing flags of the label
			{ 4716, 1 },
			{ 4720, 1 },	// HorzAlignment.Near: glyph before the text on its right
			{ 4724, 3 },	// HorzAlignment.Far
			{ 4728, 1 },	// StringAlignment.Center
			{ 4732, 3 },	// HorzAlignment.Far
			{ 4736, 2 },	// HorzAlignment.Center
			{ 4740, 1 },	// HorzAlignment.Near
			{ 4744, 0 },	// a check box with its own text takes no label columns
			{ 4752, 0 },	// separator used up
			{ 4756, 0 },	// first position
			{ 4772, 1 },	// true: laid out
			// TeltaZo/AutoFieldsControl.EditFields.cs
			{ 5112, 0 },	// DefaultBoolean.True: tooltip markup
			{ 5128, 1 },	// true: the read-only editor of a property that cannot be written stays enabled
			{ 5136, 0 },	// DefaultBoolean.True
			{ 5244, 0 },	// DefaultBoolean.True
			{ 5248, 10 },	// increment 10^-decimals
			{ 5256, 0 },	// fractions when any decimals show
			{ 5260, 2147483647 },	// upper bound when only the lower one is given
			{ 5264, -2147483648 },	// lower bound when only the upper one is given
			{ 5268, 1 },	// true: the mask formats the shown value
			{ 5284, 2 },	// ShowUnitTarget.Field: the unit goes into the editor's mask
			{ 5296, 1 },	// StringAlignment.Center
			{ 5300, 1 },	// HorzAlignment.Near: a Far alignment puts the label's text at the other side, as .3 does for a radio's text
			{ 5304, 2 },	// HorzAlignment.Center
			{ 5308, 3 },	// HorzAlignment.Far: by default the label's text sits against its editor, as the other labels
			{ 5384, 0 },	// DefaultBoolean.True
			{ 5396, 1 },	// StringAlignment.Center
			{ 5400, 1 },	// HorzAlignment.Near (as 5300)
			{ 5404, 2 },	// HorzAlignment.Center
			{ 5408, 3 },	// HorzAlignment.Far (as 5308)
			// TeltaZo/AutoFieldsControl.Types.cs
			{ 12996, 1 },	// scale 1: the value shows as stored
			{ 13004, 1 },	// factor of a unit the table lacks
			{ 13012, 0 },	// flag of the factor lookup (not read)
			{ 13016, 1 },	// true: halves round away from zero
			{ 13020, 1 },
			{ 13024, 1 },
			{ 13028, 1 },
			{ 13032, 1 },	// true: the change handlers ignore the value being loaded
			{ 13040, 0 },	// false: a custom control is not forced to a dummy
			{ 13044, 1 },	// a custom control takes one column
			{ 13048, 0 },	// false: a custom control's changes wait for the delay
			{ 13052, 61 },	// '=': a nested name (not tied to a reader in the built code)
			{ 13056, 62 },	// '>' (not tied to a reader)
			{ 13060, 1 },	// true (not tied to a reader)
			{ 13064, 0 },	// false: an item without editor or object is not taken
			{ 13068, 1 },	// FontStyle.Bold: group captions
			{ 13072, 0 },	// StringAlignment.Near: group captions at the left
			{ 13076, 1 },	// true: with no name set every name matches
			// TeltaZo/AppBar.cs
			{ 3160, 1 },	// true: a bar registers with the shell unless a derived bar says not
			{ 3164, -1 },	// Edge.None: docked to no edge unless a derived bar names one
			{ 3168, 0.1 },	// a tenth of the screen, as the comment's example (1920 at 0.1 gives 192)
			{ 3176, -1 },	// Edge.None: not registered, own size kept
			{ 3180, 0 },	// ABM_NEW
			{ 3184, 1 },	// true: registered
			{ 3188, 1 },	// ABM_REMOVE: the second call (OnClosed) takes the bar off
			{ 3192, 0 },	// false: no longer registered
			{ 3196, 2 },	// Edge.Right
			{ 3200, 0 },	// full height from the top
			{ 3204, 0 },	// left bar from the screen's left edge
			{ 3208, 0 },	// full width from the left
			{ 3212, 1 },	// Edge.Top
			{ 3216, 0 },	// top bar from the screen's top edge
			{ 3220, 2 },	// ABM_QUERYPOS
			{ 3224, 3 },	// ABM_SETPOS
			{ 3228, 1 },	// true: MoveWindow repaints
			{ 3232, 1 },	// ABN_POSCHANGED
			{ 3236, -12582913 },	// ~WS_CAPTION (0x00C00000)
			{ 3240, -262145 },	// ~WS_THICKFRAME (0x00040000)
			{ 3244, 136 },	// WS_EX_TOOLWINDOW | WS_EX_TOPMOST (0x80 | 0x08)
			// TeltaZo/LinkLabelControl.cs
			{ 5904, -1 },	// IndexOf: no opening marker
			{ 5908, -1 },	// IndexOf: no closing marker
			{ 5912, 1 },	// the link's end marker is one character (the other markers use their Length)
			{ 5916, 1 },	// the same character, left out of the caption's length
			{ 5920, 0 },	// false: a parsed link is not visited
			{ 5924, 36 },	// BindingFlags Instance | NonPublic: the text blocks
			{ 5928, 36 },	// BindingFlags Instance | NonPublic: their bounds
			{ 5932, 0 },	// first block
			{ 5936, 1 },	// one block at a time
			{ 5940, 1 },	// true: an opened link is visited
			{ 5944, 1 },	// LabelAutoSizeMode.Horizontal: one line, unbounded
			{ 5948, 0 },	// no proposed width
			{ 5952, 2147483647 },	// unbounded width
			{ 5956, 0 },	// no proposed height
			{ 5960, 2147483647 },	// unbounded height
			{ 5964, 2 },	// LabelAutoSizeMode.Vertical: wrapped at the width
			{ 5968, 0 },	// no proposed width
			{ 5972, 2147483647 },	// or an unbounded one: the label's own width is taken
			{ 5976, 0 },	// false: '&' in a link text is not a mnemonic
			{ 5980, 2 },	// LabelAutoSizeMode.Vertical: proposed width, measured height
			{ 5984, 1 },	// LabelAutoSizeMode.Horizontal: the measured size
			{ 5988, 3 },	// LabelAutoSizeMode.None: proposed width, measured height
			{ 5992, 0 },	// a maximum width above 0 applies
			{ 5996, 0 },	// a maximum height above 0 applies
			// TeltaZo/ProgressBarWithCaption.cs
			{ 6000, 0.5 },	// rounds the fraction to the nearest value
			{ 6008, 15 },	// WM_PAINT
			{ 6012, 37 },	// TextFormatFlags HorizontalCenter | VerticalCenter | SingleLine
			{ 6016, 4 },	// SmoothingMode.AntiAlias
			{ 6020, 100 },	// the fraction as a percentage for the caption's {0}
			{ 6028, 8.25 },	// caption font size in points (the Windows Forms default)
			{ 6036, 0 },	// FontStyle.Regular
			{ 6040, 0 },	// caption box at the bar's left
			{ 6044, 0 },	// and top
			// TeltaZo/Forms/FormBase.cs
			{ 11016, 1 },	// true: a FormBase saves its position unless a derived form opts out
			{ 11020, 1 },	// true: the view's XML is indented
			{ 11024, 1 },	// true: no XML declaration, the view is a fragment
			{ 11028, 1 },	// true: a RibbonFormBase saves its position unless a derived form opts out
			// DevExpress/Forms/Message.cs
			{ 0, 1 },	// DialogResult.OK: the one button of ShowMsg(application, title, text)
			{ 4, 1 },	// MessageKind.Normal
			{ 8, 0 },	// button width 0: the default width
			{ 12, 0 },	// default button: the first
			{ 16, 0 },	// cancel button: the first too, so it is only the default one
			{ 20, 1 },	// DialogResult.OK: the one button of ShowError(application, text)
			{ 24, 0 },	// default width
			{ 28, 0 },	// default button: the first
			{ 32, 0 },	// cancel button: the first
			{ 36, 1 },	// DialogResult.OK: the one button of ShowError(application, title, text)
			{ 40, 0 },	// MessageKind.Error
			{ 44, 0 },	// default width
			{ 48, 0 },	// default button: the first
			{ 52, 0 },	// cancel button: the first
			{ 56, 1 },	// MessageKind.Normal: ShowMsg with a button list
			{ 60, 0 },	// MessageKind.Error: ShowError with a button list
			{ 64, 1 },	// DialogResult.OK: the one button of ShowMsg(application, title, text, icon)
			{ 68, 1 },	// MessageKind.Normal
			{ 72, 0 },	// default width
			{ 76, 0 },	// default button: the first
			{ 80, 0 },	// cancel button: the first
			{ 84, 0 },	// false: with no title the caption label is hidden
			{ 88, 24 },	// and the text moves up by the caption's line (24 px, Message.Layout.cs)
			{ 92, 75 },	// default button width
			{ 96, 1 },	// Count - 1: the last button
			{ 100, 1 },	// one button per step, backwards
			{ 104, 0 },	// down to the first
			{ 108, 6 },	// gap between the designer's OK and Cancel buttons
			{ 112, 6 },	// gap between buttons: the run starts one step right of Details
			{ 116, 0 },	// false: Details is hidden, the last button takes its place
			{ 120, 0 },	// from the last button
			{ 124, 6 },	// gap between buttons
			{ 128, 1 },	// Count - j - 1: buttons taken from the end of the list
			{ 132, 1 },	// true: each button is shown
			{ 136, 1 },	// stored index - 1: the list index that iDefault names
			{ 140, 1 },	// true: the default button shows it is the default
			{ 144, 1 },	// stored index - 1: the list index that iCancel names
			{ 148, 1 },	// one button per step
			{ 152, 1 },	// the form is at least one button wider than the buttons
			{ 156, 6 },	// plus a gap per button
			{ 160, 1 },	// DialogResult.OK: the one button of Error(caption, text)
			{ 164, 0 },	// MessageKind.Error
			{ 168, 0 },	// default width
			{ 172, 0 },	// default button: the first
			{ 176, 0 },	// cancel button: the first
			{ 180, 0 },	// MessageKind.Error: Error with a button list
			{ 184, 1 },	// MessageKind.Normal: Msg with a button list
			{ 188, 0 },	// false: OK does not ask for validation
			{ 192, 0 },	// false: nor does Cancel
			{ 196, 0 },	// false: Tab does not stop at the picture
			{ 200, 0 },	// false: Details does not ask for validation
			{ 204, 1 },	// true: the details memo is read-only
			{ 208, 1 },	// true: the form's appearance uses its background colour
			{ 212, 0 },	// false: the form does not ask for validation
			{ 216, 3 },	// FormBorderStyle.FixedDialog
			{ 220, 0 },	// false: no maximize box
			{ 224, 0 },	// false: no minimize box
			{ 228, 0 },	// false: no icon in the title bar
			{ 232, 0 },	// false: not in the task bar
			{ 236, 0 },	// false: ResumeLayout without laying out
			{ 240, 0 },	// false
			{ 244, 0 },	// false
			{ 248, 0 },	// false
			{ 252, 24 },	// text margins: 12 px between picture and text, 12 px at the right
			{ 256, 12 },	// bottom margin under the text
			{ 260, 1 },	// the button row is one button wider than its buttons
			{ 264, 24 },	// plus the row's margins
			{ 268, 0 },	// flag == false: the click toggles the details
			{ 272, -1 },	// hidden details: the form shrinks
			{ 276, 1 },	// shown details: the form grows
			{ 280, 144 },	// by the details area: memo and its panel (Message.Layout.cs)
			{ 284, 1 },	// stored index - 1: the list index, as iDefault and iCancel
			{ 288, 0 },	// leftmost button: seeded by the first
			{ 292, 0 },	// first button
			{ 296, 1 },	// one per step
			{ 300, 6 },	// gap the check box keeps from the buttons
			{ 304, 6 },	// the check box moves down a gap and a button height
			{ 308, 6 },	// and the panel and form grow by the same gap
			{ 312, 6 },	// form
			{ 316, 1 },	// true: the designer shows the details; ShowMessage's first toggle collapses them
			{ 320, 0 },	// default button index until ShowMessage sets it
			// TeltaZo/App.cs
			{ 3116, 0 },	// false: debug mode off
			{ 3120, 0 },	// MessageBoxButtons.OK
			{ 3124, 16 },	// MessageBoxIcon.Error
			{ 3128, 0 },	// MessageBoxButtons.OK
			{ 3132, 16 },	// MessageBoxIcon.Error
			{ 3136, 1 },	// true: an administrator already has the privileges
			{ 3140, 1 },	// arguments from the second command line item: the first is the program
			{ 3144, 1 },	// one item per step
			{ 3148, 0 },	// false: this process is not elevated; the restarted one is
			{ 3152, 544 },	// WindowsBuiltInRole.Administrator
			{ 3156, 0 },	// false: first design-mode value, replaced below
			// TeltaZo/Forms/DialogBox.cs
			{ 10476, 1 },	// true: OK closes unless the content clears it
			{ 10480, 1 },	// true: closing approved
			{ 10484, 1 },	// DialogResult.OK
			{ 10488, 1 },	// true: Cancel closes unless the content clears it
			{ 10492, 1 },	// true: closing approved
			{ 10496, 2 },	// DialogResult.Cancel
			{ 10500, 3 },	// CloseReason.UserClosing: the window closed by the user (or Close)
			{ 10504, 1 },	// true: closes unless the content clears it
			{ 10508, 1 },	// true: the close is cancelled
			{ 10512, 1 },	// gap between buttons: once the OK button's top margin
			{ 10516, 1 },	// one gap fewer than buttons
			{ 10520, 2 },	// margins at both ends
			{ 10524, 0 },	// first custom button index
			{ 10532, 1 },	// customButtonsSize below 1 (unset): the OK button's width
			{ 10536, 1 },	// next index
			{ 10544, 0 },	// false: the content keeps its own size
			{ 10548, 0 },	// DockStyle.None: the button panel is placed by the layout handler
			{ 10552, 0 },	// at the left edge
			{ 10556, 2 },	// button panel height: the OK button with its top margin above and below
			{ 10560, 2 },	// SizeGripStyle.Hide
			{ 10564, 1 },	// SizeGripStyle.Show
			{ 10568, 3 },	// FormBorderStyle.FixedDialog
			{ 10572, 4 },	// FormBorderStyle.Sizable
			{ 10576, 0 },	// false == empty: a description is shown
			{ 10580, 1 },	// true
			{ 10584, 5 },	// DockStyle.Fill: the buttons are aligned across the whole button panel
			{ 10588, 5 },	// DockStyle.Fill: a resizeable content fills the window
			{ 10592, 2 },	// DockStyle.Bottom: under it, the buttons
			{ 10596, 1 },	// true: title bar buttons
			{ 10600, 1 },	// true: maximize box
			{ 10604, 0 },	// false: no minimize box
			{ 10608, 2 },	// padding on both sides
			{ 10612, 2 },	// centred on the screen
			{ 10616, 2 },	// centred on the screen
			{ 10620, 0 },	// false: spacer hidden
			{ 10624, 0 },	// false: Cancel hidden when the content has none
			{ 10628, 1 },	// a single button
			{ 10632, 2 },	// HorizontalAlignment.Center: is centred
			{ 10636, 8 },	// left margin
			{ 10640, 1 },	// anchored left
			{ 10644, 0 },	// not right
			{ 10648, 8 },	// gap between buttons
			{ 10652, 8 },	// right margin
			{ 10656, 0 },	// not anchored left
			{ 10660, 1 },	// anchored right
			{ 10664, 8 },	// gap between buttons
			{ 10668, 0 },	// centred: anchored neither left
			{ 10672, 0 },	// nor right
			{ 10676, 2 },	// half a gap before the first centred button
			{ 10684, 0 },	// any centred custom buttons
			{ 10688, 2 },	// HorizontalAlignment.Center: already centred with the others
			{ 10692, 8 },	// span from the left margin
			{ 10696, 8 },	// to the right margin
			{ 10700, 1 },	// HorizontalAlignment.Right
			{ 10704, 8 },	// gap after the standard buttons
			{ 10708, 8 },	// gap before the standard buttons
			{ 10712, 0 },	// no length yet
			{ 10716, 0 },	// a gap before every button but the first
			{ 10720, 8 },	// gap
			{ 10724, 2 },	// middle of the span
			{ 10728, 2 },	// less half the buttons' length
			{ 10732, 8 },	// gap between centred buttons
			{ 10736, 2 },	// botPanel: DockStyle.Bottom
			{ 10740, 0 },	// x
			{ 10744, 261 },	// y
			{ 10748, 0 },	// minimum width
			{ 10752, 39 },	// minimum height
			{ 10756, 400 },	// width
			{ 10760, 39 },	// height
			{ 10764, 1 },	// tab index
			{ 10768, 1 },	// buttonsPanel: BorderStyles.NoBorder
			{ 10772, 4 },	// DockStyle.Right
			{ 10776, 226 },	// x
			{ 10780, 0 },	// y
			{ 10784, 174 },	// width: two buttons, a gap and margins
			{ 10788, 39 },	// height
			{ 10792, 0 },	// tab index
			{ 10796, 0 },	// cancelButton: DialogResult.None, its handler sets the result after the content's Cancel
			{ 10800, 91 },	// x
			{ 10804, 8 },	// y
			{ 10808, 75 },	// width
			{ 10812, 23 },	// height
			{ 10816, 1 },	// tab index
			{ 10820, 8 },	// okButton: x
			{ 10824, 8 },	// y
			{ 10828, 75 },	// width
			{ 10832, 23 },	// height
			{ 10836, 0 },	// tab index
			{ 10840, 2 },	// spacerPanel: DockStyle.Bottom
			{ 10844, 0 },	// x
			{ 10848, 253 },	// y
			{ 10852, 400 },	// width
			{ 10856, 8 },	// height
			{ 10860, 2 },	// tab index
			{ 10864, 10 },	// descriptionLabel: font size
			{ 10868, 1 },	// true: own font
			{ 10872, 1 },	// true: own text options
			{ 10876, 1 },	// VertAlignment.Top
			{ 10880, 1 },	// WordWrap.Wrap
			{ 10884, 1 },	// true: AutoEllipsis
			{ 10888, 2 },	// LabelAutoSizeMode.Vertical
			{ 10892, 1 },	// DockStyle.Top
			{ 10896, 0 },	// x
			{ 10900, 0 },	// y
			{ 10904, 0 },	// no margin
			{ 10908, 0 },	// padding left
			{ 10912, 0 },	// top
			{ 10916, 0 },	// right
			{ 10920, 8 },	// bottom: a gap above the content
			{ 10924, 400 },	// width
			{ 10928, 24 },	// height
			{ 10932, 3 },	// tab index
			{ 10936, 0 },	// false: hidden until a description is given
			{ 10940, 6 },	// AutoScaleDimensions: 6 x 13, the default font
			{ 10944, 13 },
			{ 10948, 1 },	// AutoScaleMode.Font
			{ 10952, 0 },	// AutoSizeMode.GrowAndShrink
			{ 10956, 400 },	// client width
			{ 10960, 300 },	// client height
			{ 10964, 1 },	// true: title bar buttons
			{ 10968, 3 },	// FormBorderStyle.FixedDialog
			{ 10972, 0 },	// false: no maximize box
			{ 10976, 0 },	// false: no minimize box
			{ 10980, 200 },	// minimum width
			{ 10984, 100 },	// minimum height
			{ 10988, 0 },	// false: not in the task bar
			{ 10992, 0 },	// FormStartPosition.Manual: Show centres it
			{ 10996, 0 },	// false: ResumeLayout without laying out
			{ 11000, 0 },	// false
			{ 11004, 0 },	// false
			{ 11008, 0 },	// DockStyle.None: Show places the description
			{ 11012, 0 },	// false: the dialog does not size itself to its contents
			{ 14004, 1 },	// true: a Cancel button
			{ 14008, 1 },	// HorizontalAlignment.Right
			{ 14012, 0 },	// false: fixed size
			{ 14016, -1 },	// no custom button stands for OK
			{ 14020, -1 },	// nor for Cancel
			{ 14024, 0 },	// 0: the OK button's width
			{ 14028, 0 },	// DialogResult.None: a custom button closes only if the content says
			{ 14032, 1 },	// DialogResult.OK
			{ 14036, 2 },	// DialogResult.Cancel
			{ 14040, 2 },	// padding on both sides
			{ 14044, 2 },	// padding on both sides
			{ 14048, 2 },	// centred on the screen
			{ 14052, 2 },	// centred on the screen
			// TeltaZo/SimpleProtection.cs
			{ 7540, 0 },	// the modules key's password: no offset added to the seed (the same as 7716)
			{ 7544, 0 },	// and nothing mixed in (the same as 7720)
			{ 7548, 1 },	// one separator between the key's hex bytes
			{ 7552, 0 },	// in slot 0
			{ 7556, 45 },	// '-', as BitConverter.ToString writes them
			{ 7560, 0 },	// first hex byte
			{ 7564, 16 },	// hexadecimal
			{ 7568, 1 },	// every byte
			{ 7572, 1 },	// one separator between module names
			{ 7576, 0 },	// in slot 0
			{ 7580, 44 },	// ',', as ModulesToCode joins them
			{ 7584, 0 },	// first module name
			{ 7588, 1 },	// every name
			{ 7592, 0 },	// false: no unlock key, no licence
			{ 7596, 0 },	// key length check: the length as it is
			{ 7600, 1 },	// divided by one
			{ 7604, 23 },	// must be 23: two 4-byte groups of BitConverter.ToString (11 each) and a one-character separator
			{ 7608, 0 },	// false: a key of another length is refused
			{ 7612, 4 },	// four bytes: one int
			{ 7616, 0 },	// first group: from byte 0
			{ 7620, 3 },	// each byte takes two hex digits and a '-'
			{ 7624, 2 },	// two hex digits
			{ 7628, 16 },	// hexadecimal
			{ 7632, 1 },	// every byte
			{ 7636, 4 },	// to byte 4
			{ 7640, 0 },	// the salt: the int at byte 0
			{ 7644, 0 },	// second group: from byte 0
			{ 7648, 4 },	// after the first group's four bytes (and the separator at 11)
			{ 7652, 3 },	// each byte takes three characters
			{ 7656, 2 },	// two hex digits
			{ 7660, 16 },	// hexadecimal
			{ 7664, 1 },	// every byte
			{ 7668, 4 },	// to byte 4
			{ 7672, 0 },	// the int at byte 0
			{ 7676, 1 },	// UnlockCode's salt: from 1
			{ 7680, 2147483647 },	// to int.MaxValue
			{ 7684, 0 },	// false: no licence, no module
			{ 7688, 0 },	// MachineId: starts at 0, the identity of the XORs that follow
			{ 7692, 1 },	// an id of 0 becomes 1, so that 0 keeps meaning 'not worked out'
			{ 7696, 0 },	// MachineIdv2: the same
			{ 7700, 1 },
			{ 7704, 0 },	// MachineIdv3: the same
			{ 7708, 0 },	// false: not the boot disk, as MachineIdv2's default
			{ 7712, 1 },
			{ 7716, 0 },	// ModulesToCode's password: as 7540
			{ 7720, 0 },	// as 7544
			{ 7724, 0 },	// an adapter must have a speed above 0 (be up)
			{ 7728, 0 },	// first adapter
			{ 7732, 24 },	// NetworkInterfaceType.Loopback is skipped
			{ 7736, 131 },	// and NetworkInterfaceType.Tunnel
			{ 7740, 12 },	// a MAC address of six bytes: 12 hex digits
			{ 7744, 1 },	// every adapter
			{ 7748, 1 },	// the disk number follows the one-character marker
			{ 7752, 1 },	// a second digit right after it
			{ 7756, 1 },	// is part of the number
			{ 7760, 15 },	// the drive's parts: an empty start and 14 properties
			{ 7764, 0 },
			{ 7768, 1 },
			{ 7772, 2 },
			{ 7776, 3 },
			{ 7780, 4 },
			{ 7784, 5 },
			{ 7788, 6 },
			{ 7792, 7 },
			{ 7796, 8 },
			{ 7800, 9 },
			{ 7804, 10 },
			{ 7808, 11 },
			{ 7812, 12 },
			{ 7816, 13 },
			{ 7820, 14 },
			{ 7824, 0 },	// the first drive found
			{ 7828, 1 },	// true: the licence file is written indented
			{ 7832, 0 },	// false: with its XML declaration
			{ 7836, 1 },	// bootDriveId: the boot disk first
			{ 7840, 0 },	// hddId: the drives, as MachineId's default
			{ 7844, 0 },	// GetVolumeSerial: serial number 0 until the call fills it
			{ 7848, 0 },	// maximum name length, filled by the call
			{ 7852, 261 },	// volume name buffer: MAX_PATH + 1
			{ 7856, 0 },	// file system flags, filled by the call
			{ 7860, 261 },	// file system name buffer: MAX_PATH + 1
			{ 7864, 0 },	// no volume: no serial
			{ 7868, 0 },	// the call is missing: no serial
			{ 7872, 0 },	// the drive letter: the first character of the system folder
			{ 7876, 1 },	// true: the network adapter is part of the machine id by default
			// BaseLibNet2020/BarTexts.cs
			{ 11032, 0 },	// the first bar text id that BarTexts gives a text (the stand-in BarString starts at 0)
			{ 11036, 316 },	// Close button: left, at the control's bottom right
			{ 11040, 310 },	// and top
			{ 11044, 384 },	// options page: width of the tab control's client area
			{ 11048, 274 },	// and height
			{ 11052, 384 },	// commands page: the same size
			{ 11056, 274 },	// and height
			{ 11060, 384 },	// toolbars page: the same size
			{ 11064, 274 },	// and height
			{ 11068, 368 },	// command description: the page's width less the margins
			{ 11072, 32 },	// two lines high
			{ 11076, 1 },	// true: the commands list uses its own background colour
			{ 11080, 300 },	// 'full menus after a delay' check box: width
			{ 11084, 19 },	// check editor height
			{ 11088, 120 },	// options reset button: width
			{ 11092, 23 },	// button height
			{ 11096, 300 },	// 'shortcuts in tips' check box: width
			{ 11100, 19 },	// check editor height
			{ 11104, 100 },	// description caption: width
			{ 11108, 16 },	// one line of text
			{ 11112, 368 },	// menus caption on the options page: width
			{ 11116, 16 },	// one line of text
			{ 11120, 8 },	// categories caption: left margin
			{ 11124, 8 },	// top margin
			{ 11128, 146 },	// commands caption: left of the commands list, right of the categories
			{ 11132, 8 },	// top margin
			{ 11136, 200 },	// toolbars caption: width
			{ 11140, 16 },	// one line of text
			{ 11144, 8 },	// divider above the description: left margin
			{ 11148, 214 },	// below the lists
			{ 11152, 368 },	// divider: the page's width less the margins
			{ 11156, 2 },	// a two-pixel line
			{ 11160, 100 },	// menu animation caption: width
			{ 11164, 16 },	// one line of text
			{ 11168, 120 },	// menu animation choice: right of its caption
			{ 11172, 199 },	// on the caption's line
			{ 11176, 150 },	// menu animation choice: width
			{ 11180, 20 },	// editor height
			// BaseLibNet2020/EditorTexts.cs
			{ 11184, 103 },	// the editor text id one past the last that the stand-in StringId names
			// TeltaZo/Controls/AutoPropertiesControl.cs
			{ 9128, 3 },	// PropertySort.NoSort once loaded: rows in the order they are made
			{ 9132, 1000 },	// Renew rebuilds for at most this many edited objects ("a large selection keeps the current rows")
			{ 9136, 0 },	// false: after a list item is deleted its field's editor is read again whatever it shows
			{ 9140, 1.5 },	// room right of a list item's header text for its icon, in row heights
			{ 9148, 4 },	// gap between the header text and the icon
			{ 9152, 2 },	// icon inset from the cell's top
			{ 9156, 4 },	// icon width: the row height less an inset of 2 on each side
			{ 9160, 4 },	// icon height: the same
			{ 9164, 1 },	// FontStyle.Bold: a list item's header text
			{ 9168, 1 },	// true: the header cell is drawn, the grid draws no caption over it
			{ 9220, 1 },	// true: an editor row shows its child rows
			{ 9224, 0 },	// false: a list item's header row takes no focus
			{ 9228, 1 },	// true: and shows its fields
			{ 9232, 0 },	// a member's child rows are laid out when it has any
			{ 9236, 1 },	// true: a child's group label is translated
			{ 9240, 1 },	// group label rows among child rows only when they have more than one label
			{ 9244, 0 },	// false: a category row takes no focus
			{ 9248, 1 },	// true: and shows its rows
			{ 9252, 0 },	// false: a group's category row takes no focus
			{ 9256, 1 },	// true: and shows its rows
			{ 9260, 1 },	// true: the label is translated
			{ 9264, 1 },	// true: a label with no translation stays as it is
			{ 9268, 1 },	// ShowUnitTarget.Label: the unit is shown in the label
			{ 10412, 0 },	// false: the grid makes no rows of its own, the control makes them
			{ 10416, 1 },	// true: values can be edited
			{ 10420, 12 },	// indent of child rows, in pixels
			{ 10424, 1 },	// true: the focused row is framed
			{ 10428, 3 },	// PropertySort.NoSort
			{ 10432, 0 },	// fallback ClassDefinitionAttribute: size
			{ 10436, 1 },	// visible
			{ 10440, 0 },	// index
			{ 10444, 0 },	// beginRow false
			{ 10448, 0 },	// separator false
			{ 10452, 1 },	// enabled
			{ 10456, 1 },	// useAsNamePrefix
			{ 10460, 2147483647 },	// order: Int32.MaxValue, after every ordered class
			{ 10464, 2000 },	// DefaultModifiedTime: an edit is saved 2 s after the last change
			// TeltaZo/Controls/AutoPropertiesControl.Events.cs
			{ 10320, 13 },	// Keys.Enter saves the pending edit
			{ 10328, 46 },	// Keys.Delete clears a choice that allows no value
			{ 10340, 100 },	// the save timer ticks every 100 ms
			{ 10372, 1 },	// true: after a save an editor already showing its value is left as it is
			{ 10392, 0 },	// a first edited object exists
			{ 10396, 0 },	// the first edited object
			{ 10400, 0 },	// a first edited object exists
			{ 10404, 0 },	// the first edited object
			{ 13768, 1 },	// a group is marked when its name starts with the marker
			{ 13772, 0 },	// false: an unnamed group is not marked
			{ 13776, 0 },	// groups of equal order rank the same
			{ 13904, -2147483648 },	// precision: Defs.Null, none given
			{ 13908, 1 },	// enabled
			{ 13912, 1 },	// visible
		};

		/// <summary>
		/// The constant at the offset as an int; an offset not in the table throws.
		/// </summary>
		internal static int UncheckDisk(int activeManager)
		{
			return (int)table[activeManager];
		}

		/// <summary>
		/// The constant at the offset as a float; an offset not in the table throws.
		/// </summary>
		internal static float ua(int activeManager)
		{
			return (float)table[activeManager];
		}

		/// <summary>
		/// The constant at the offset as a double; an offset not in the table throws.
		/// </summary>
		internal static double ub(int activeManager)
		{
			return table[activeManager];
		}
	}
}
