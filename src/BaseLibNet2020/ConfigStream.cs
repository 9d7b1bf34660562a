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
			// BaseLibNet2020/BaseLibNet2020.cs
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
			{ 3580, 0 },	// false: the child controls are copied into gz only once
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
			{ 5856, 1 },	// true: the first rebuild copies the designer's child controls into gz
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
			// TeltaZo/AutoFieldsControl.2.cs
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
			{ 3940, 0 },	// false: generated controls are not copied into gz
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
			// TeltaZo/AutoFieldsControl.4.cs
			{ 5112, 0 },	// DefaultBoolean.True: tooltip markup
			{ 5128, 1 },	// true: a writable property's editor is enabled
			{ 5136, 0 },	// DefaultBoolean.True
			{ 5244, 0 },	// DefaultBoolean.True
			{ 5248, 10 },	// increment 10^-decimals
			{ 5256, 0 },	// fractions when any decimals show
			{ 5260, 2147483647 },	// upper bound when only the lower one is given
			{ 5264, -2147483648 },	// lower bound when only the upper one is given
			{ 5268, 1 },	// true: the mask formats the shown value
			{ 5284, 2 },	// ShowUnitTarget.Field: the unit goes into the editor's mask
			{ 5296, 1 },	// StringAlignment.Center
			{ 5300, 3 },	// HorzAlignment.Far
			{ 5304, 2 },	// HorzAlignment.Center
			{ 5308, 1 },	// HorzAlignment.Near
			{ 5384, 0 },	// DefaultBoolean.True
			{ 5396, 1 },	// StringAlignment.Center
			{ 5400, 3 },	// HorzAlignment.Far
			{ 5404, 2 },	// HorzAlignment.Center
			{ 5408, 1 },	// HorzAlignment.Near
			// TeltaZo/AutoFieldsControl.8.cs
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
			// BaseLibNet2020/PluginEditor.Designer.cs
			{ 11032, 0 },	// the first bar text id that SymbolStream gives a text (the stand-in BarString starts at 0)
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
			// BaseLibNet2020/DriveInvoker.cs
			{ 11184, 103 },	// the editor text id one past the last that the stand-in StringId names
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
