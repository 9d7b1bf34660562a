/*
 * Converts DevExpress filter criteria trees into bracketed SQL-like WHERE text, and adds helpers
 * for editors, ribbons, skin painting and layout persistence. FilterToWhere is the single entry
 * point for filters: it dispatches on the criteria class and the per-operator helpers call it back
 * for their operands, so nested criteria are rendered recursively. The Config overloads turn dock
 * and property grid layouts into strings and back. RestoreLayoutFromXmlOrReset loads a saved dock
 * layout and rolls it back when DevExpress reports that the layout had to be upgraded, using the
 * static layoutUpgraded flag that the Config setters also clear.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraVerticalGrid;

using TeltaZo;
using PropertyGrid = DevExpress.XtraVerticalGrid.PropertyGridControl;

namespace TeltaZo
    {
    public static class DevExpressUti
        {
        /// <summary>
        /// Lock object used only by RestoreLayoutFromXmlOrReset to keep its read and write of
        /// layoutUpgraded together.
        /// </summary>
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Set to true only by OnLayoutUpgrade and cleared by the Config setters and at the start
        /// of RestoreLayoutFromXmlOrReset; it starts out true until one of them runs.
        /// </summary>
        private static bool layoutUpgraded=true;
        
        #region Structure
        #region Filters

        private static string DateTimeToString(DateTime value)
            {
            // The date is written as a quoted 'yyyyMMdd HH:mm:ss' literal in the invariant culture,
            // so 5 March 2021 at 14:07 becomes '20210305 14:07:00' whatever the current culture.
            return "'" + value.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            }

        private static string BinaryOperatorToString(BinaryOperator op)
            {
            // The result is bracketed as a whole, so an Equal between property Price and value 10
            // renders as [([Price]) = 10], keeping precedence when nested in other operators.
            string res= "[" + FilterToWhere(op.LeftOperand);
            switch (op.OperatorType) 
                {
                // The bitwise operators are emitted as logical AND and OR, so they are treated as
                // boolean connectives in the output.
                case BinaryOperatorType.BitwiseAnd: res+=" AND " ; break;
                case BinaryOperatorType.BitwiseOr: res+=" OR " ; break;
                case BinaryOperatorType.Equal: res+=" = " ; break;
                case BinaryOperatorType.Greater: res+=" > " ; break;
                case BinaryOperatorType.GreaterOrEqual: res+=" >= " ; break;
                case BinaryOperatorType.Less: res+=" < " ; break;
                case BinaryOperatorType.LessOrEqual: res+=" <= " ; break;
                case BinaryOperatorType.Divide: res+=" / " ; break;
                case BinaryOperatorType.Minus: res+=" - " ; break;
                case BinaryOperatorType.Multiply: res+=" * " ; break;
                case BinaryOperatorType.NotEqual: res+=" <> " ; break;
                case BinaryOperatorType.Plus: res+=" + " ; break;
                // Any other operator type, such as Like or Modulo, stops the conversion with an
                // exception rather than emitting partial text.
                default: throw new Exception("Неизвестный оператор фильтра: "+op.OperatorType.ToString());
                }
            res+=FilterToWhere(op.RightOperand) + "]";
            return res;
            }

        private static string UnaryOperatorToString(UnaryOperator op)
            {
            string res = "[";
            switch (op.OperatorType)
                {
                // A null check is written as an IS NULL test after the operand.
                case UnaryOperatorType.IsNull: res += FilterToWhere(op.Operand) + " IS NULL"; break;
                // The prefix operators put the symbol before the operand inside the brackets, so
                // NOT on a property A becomes [ NOT ([A])].
                case UnaryOperatorType.Minus: res += " - " + FilterToWhere(op.Operand); break;
                case UnaryOperatorType.Not: res += " NOT " + FilterToWhere(op.Operand); break;
                case UnaryOperatorType.Plus: res += " + " + FilterToWhere(op.Operand); break;
                default: throw new Exception("Неизвестный оператор фильтра: " + op.OperatorType.ToString());
                }
            res += "]";
            return res;
            }

        private static string OperandPropertyToString(OperandProperty op)
            {
            // Property names are wrapped in square brackets and parentheses without any escaping,
            // so Price becomes ([Price]).
            return "([" + op.PropertyName + "])";
            }

        private static string GroupOperatorToString(GroupOperator op)
            {
            string opname;
            switch (op.OperatorType) 
                {
                case GroupOperatorType.And: opname = " AND "; break;
                case GroupOperatorType.Or: opname = " OR "; break;
                default: throw new Exception("Неизвестный оператор фильтра: " + op.OperatorType.ToString());
                }
            string res = "";
            foreach (CriteriaOperator op1 in op.Operands)
                {
                // The first operand opens the bracket and each later one is preceded by the
                // operator; with operands A and B under Or this yields [A OR B], and a single
                // operand yields just [A].
                res += "" == res ? "[" : opname;
                res += FilterToWhere(op1);
                }
            res += "]";
            return res;
            }

        private static string OperandValueToString(OperandValue op)
            {
            string res;
            // Numbers are written in the invariant culture, so a double or decimal always has a
            // point as the decimal separator.
            if (op.Value is int || op.Value is double || op.Value is decimal)
                {
                res = Convert.ToString(op.Value, CultureInfo.InvariantCulture);
                }
            else
            if (op.Value is string)
                {
                // Apostrophes inside the text are doubled, so O'Neil is written as 'O''Neil'.
                res = "'" + op.Value.ToString().Replace("'", "''") + "'";
                }
            else
            if (op.Value is bool)
                {
                // Booleans are written as the digits 1 and 0, not as TRUE or FALSE.
                res = (bool)op.Value ? "1" : "0";
                }
            else
            if (op.Value is DateTime)
                {
                res = DateTimeToString((DateTime)op.Value);
                }
            else
                {
                // Any value of a type not listed above ends the conversion with an exception.
                throw new Exception("Неизвестный оператор фильтра: " + op.Value.GetType().ToString());
                }
            return res;
            }

        private static string FunctionOperatorToString(FunctionOperator op)
            {
            string res;
            switch (op.OperatorType) 
                {
                case FunctionOperatorType.IsNull:
                    // Only the first operand is used, and unlike the unary IS NULL the text is not
                    // wrapped in brackets.
                    res = FilterToWhere(op.Operands[0]) + " IS NULL";
                    break;
                case FunctionOperatorType.LocalDateTimeDayAfterTomorrow:
                    // All local date functions are computed from DateTime.Today, so each result is
                    // midnight of that day in local time.
                    res = DateTimeToString(DateTime.Today.AddDays(2));
                    break;
                case FunctionOperatorType.LocalDateTimeThisWeek:
                    // DayOfWeek counts Sunday as 0, so it is shifted to count from Monday: on a
                    // Wednesday this gives Today - 2, on a Sunday Today - 6, the Monday before.
                    res = DateTimeToString(DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7)));
                    break;
                case FunctionOperatorType.LocalDateTimeNextMonth:
                    // On 15 March this gives 1 March plus one month, which is 1 April.
                    res = DateTimeToString(DateTime.Today.AddDays(-(DateTime.Today.Day - 1)).AddMonths(1));
                    break;
                case FunctionOperatorType.LocalDateTimeNextWeek:
                    // Moves to the Monday after the current week: on a Wednesday the offset is 2
                    // and 5 days are added, while on a Monday the offset is 0 and a full 7 days
                    // are added.
                    res = DateTimeToString(DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7));
                    break;
                case FunctionOperatorType.LocalDateTimeNextYear:
                    // Subtracting DayOfYear - 1 gives 1 January of the current year, so adding one
                    // year gives 1 January of next year.
                    res = DateTimeToString(DateTime.Today.AddDays(1 - DateTime.Today.DayOfYear).AddYears(1));
                    break;
                default: throw new Exception("Неизвестный оператор фильтра: " + op.OperatorType.ToString());
                }
            return res;
            }

        /// <summary>
        /// Dispatches on the runtime class of the criteria; the order of the checks decides which
        /// helper handles a criteria object that matches more than one class.
        /// </summary>
        public static string FilterToWhere(CriteriaOperator FilterCriteria)
            {
            // A null criteria yields null rather than empty text, which also applies to null
            // operands reached through recursion.
            if (null == FilterCriteria) return null;
            string sw = NullProcCS.EmptyString;
            if (null != FilterCriteria as BinaryOperator) sw = BinaryOperatorToString(FilterCriteria as BinaryOperator);
            else
            if (null != FilterCriteria as UnaryOperator) sw = UnaryOperatorToString(FilterCriteria as UnaryOperator);
            else
            if (null != FilterCriteria as OperandProperty) sw = OperandPropertyToString(FilterCriteria as OperandProperty);
            else
            if (null != FilterCriteria as GroupOperator) sw = GroupOperatorToString(FilterCriteria as GroupOperator);
            else
            if (null != FilterCriteria as OperandValue) sw = OperandValueToString(FilterCriteria as OperandValue);
            else
            if (null != FilterCriteria as FunctionOperator) sw = FunctionOperatorToString(FilterCriteria as FunctionOperator);
            else
            throw new Exception("Неизвестный класс фильтра в DevExpressUti.FilterToWhere(): " + FilterCriteria.GetType().ToString());
            return sw;
            }
        #endregion Filters

        public static void ClearErrors(Control Parent)
            {
            // Clears the error marker on each BaseEdit returned by GetControlsOfType for the given
            // parent.
            foreach (BaseEdit editor in Parent.GetControlsOfType<BaseEdit>())
                {
                editor.ErrorText = string.Empty;
                }
            }
        #endregion Structure

        #region DockingManager, PropertyGrid

        /// <summary>
        /// Serializes the dock layout into memory and returns it as text, passed through Normalize;
        /// the setter below accepts text in this form.
        /// </summary>
        public static string Config(this DockManager bv)
            {
            using (MemoryStream ms = new MemoryStream())
                {
                bv.SaveLayoutToStream(ms);
                // Saving leaves the stream positioned at its end, so it is rewound before reading;
                // without this ReadToEnd would return nothing.
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms)) return sr.ReadToEnd().Normalize();
                }
            }

        public static void Config(this DockManager bv, string value)
            {
            // Null or empty text leaves the current layout untouched.
            if (value.IsEmpty()) return; // если нам ничего не прислали - то оставим состояние по умолчанию
            try
                {
                using (MemoryStream ms = new MemoryStream())
                    {
                    using (StreamWriter wm = new StreamWriter(ms))
                        {
                        // The text is passed through Denormalize before being written, so it is
                        // the counterpart of the text returned by the getter.
                        wm.Write(value.Denormalize());
                        // Flushing moves the writer's buffered text into the memory stream, and
                        // the rewind lets the restore read it from the start; skipping either
                        // would hand the restore an incomplete or empty stream.
                        wm.Flush();
                        ms.Seek(0, SeekOrigin.Begin);
                        LayoutAllowEventHandler beforeLoad = null;
                        try
                            {
                            // Dock panel captions are not taken from the saved layout, so the
                            // captions currently set on the panels stay in place.
                            bv.SerializationOptions.RestoreDockPanelsText = false;
                            // The handler clears the shared layoutUpgraded flag used by
                            // RestoreLayoutFromXmlOrReset while this layout loads; it is removed
                            // again afterwards, so restores do not pile up subscriptions.
                            bv.BeforeLoadLayout += beforeLoad = (s, e) =>
                                {
                                layoutUpgraded = false;
                                };
                            bv.RestoreLayoutFromStream(ms);
                            }
                        catch { }
                        finally
                            {
                            bv.BeforeLoadLayout -= beforeLoad;
                            }
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Same round trip as the dock manager getter, applied to the property grid layout.
        /// </summary>
        public static string Config(this PropertyGrid bv)
            {
            using (MemoryStream ms = new MemoryStream())
                {
                bv.SaveLayoutToStream(ms);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms)) return sr.ReadToEnd().Normalize();
                }
            }

        /// <summary>
        /// Mirrors the dock manager setter, but without the option that keeps dock panel captions.
        /// </summary>
        public static void Config(this PropertyGrid bv, string value)
            {
            if (value.IsEmpty()) return; // если нам ничего не прислали - то оставим состояние по умолчанию
            try
                {
                using (MemoryStream ms = new MemoryStream())
                    {
                    using (StreamWriter wm = new StreamWriter(ms))
                        {
                        wm.Write(value.Denormalize());
                        wm.Flush();
                        ms.Seek(0, SeekOrigin.Begin);
                        LayoutAllowEventHandler beforeLoad = null;
                        try
                            {
                            bv.BeforeLoadLayout += beforeLoad = (s, e) =>
                                {
                                layoutUpgraded = false;
                                };
                            bv.RestoreLayoutFromStream(ms);
                            }
                        catch { }
                        finally
                            {
                            bv.BeforeLoadLayout -= beforeLoad;
                            }
                        }
                    }
                }
            catch { }
            }

        #endregion DockingManager, PropertyGrid


        #region Ribbon Methods

        /// <summary>
        /// Walks the ribbon, then each page, each page group and each item link in turn, passing
        /// every level through the delocalizing extensions.
        /// </summary>
        public static void Delocalize(this RibbonControl ribbon)
            {
            ribbon.DelocalizeGlyph(false);
            foreach (RibbonPage page in ribbon.Pages)
                {
                page.DelocalizeGlyph(false);
                foreach (RibbonPageGroup pgroup in page.Groups)
                    {
                    pgroup.DelocalizeGlyph(false);
                    foreach (BarItemLink item in pgroup.ItemLinks)
                        {
                        // The link's own caption and the caption of the bar item it points to are
                        // both passed through, since each holds its own text.
                        item.Caption = item.Caption.DelocalizeItem(false, false, string.Empty);
                        item.Item.Caption = item.Item.Caption.DelocalizeItem(false, false, string.Empty);
                        }
                    }
                }
            }

        /// <summary>
        /// Paints a skin element into the given rectangle and then draws text over it inside the
        /// padding.
        /// </summary>
        public static void FillGroup(SkinElement skinElement, Font font, string text, Rectangle rectangle, StringAlignment alignment, Padding padding, PaintEventArgs e)
            {
            // Without a skin element nothing is drawn, not even the text.
            if (null == skinElement) return;
            Skin skin = skinElement.Skin;
            try
                {
                Rectangle b = rectangle;
                var elementInfo = new SkinElementInfo(skinElement);
                elementInfo.Bounds = new Rectangle(new Point(2, 2), new Size(b.Width, b.Height));
                SkinElementInfo grinfo = elementInfo;
                // The element's full bounds are computed from the client rectangle, and the
                // element is rendered at that size into an off-screen bitmap.
                ObjectPainter.CalcBoundsByClientRectangle(e.Graphics, SkinElementPainter.Default, grinfo, b);
                Rectangle dd = grinfo.Bounds;
                using (Bitmap b1 = new Bitmap(dd.Width, dd.Height))
                    {
                    using (Graphics g = Graphics.FromImage(b1))
                        {
                        using (var cache = new GraphicsCache(g))
                            ObjectPainter.DrawObject(cache, SkinElementPainter.Default, grinfo);
                        }
                    // The bitmap is then drawn scaled into the original rectangle, so the skin
                    // element's margins are squeezed into it.
                    e.Graphics.DrawImage(b1, b);
                    }
                if (!text.IsEmpty())
                    {
                    using (StringFormat format = new StringFormat())
                        {
                        format.LineAlignment = StringAlignment.Center;
                        format.Alignment = alignment;
                        // The text area is the rectangle shrunk by the padding; a 100 by 30
                        // rectangle with padding 4 on every side gives a 92 by 22 area offset by 4
                        // from the top-left corner.
                        Rectangle textrect = new Rectangle(rectangle.Left + padding.Left,
                                                            rectangle.Top + padding.Top,
                                                            rectangle.Width - padding.Horizontal,
                                                            rectangle.Height - padding.Vertical);
                        // The element's own fore color is preferred; if empty, the ControlText
                        // color of the default look and feel's common skin is used instead.
                        Color color = skinElement.Color.ForeColor;
                        if (color.IsEmpty)
                            {
                            color = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel).Colors.GetColor("ControlText");
                            }
                        if (color.IsSystemColor)
                            {
                            // A system color is mapped to the skin's version of it, so text
                            // follows the skin rather than the Windows palette.
                            color = skin.GetSystemColor(color);
                            }
                        using (SolidBrush brush = new SolidBrush(color))
                            e.Graphics.DrawString(text, font, brush, textrect, format);
                        }
                    }
                } 
            catch { }
            }
        #endregion Ribbon Methods

        #region Converters

        public static BarItemVisibility ToBarVisibility(this bool visible)
            {
            // True maps to Always and false to Never, so an item hidden this way is not shown in
            // any bar.
            return visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            }

        public static HorzAlignment ToHorzAlignment(this StringAlignment align)
            {
            switch (align)
                {
                case StringAlignment.Near: return HorzAlignment.Near;
                case StringAlignment.Center: return HorzAlignment.Center;
                // Far and any value outside Near and Center map to Far.
                default: return HorzAlignment.Far;
                }
            }

        #endregion Converters

        /// <summary>
        /// Subscribed only while RestoreLayoutFromXmlOrReset loads the saved file, so it marks that
        /// particular load as having needed an upgrade.
        /// </summary>
        private static void OnLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
            {
            layoutUpgraded = true;
            }

        public static void RestoreLayoutFromXmlOrReset(this DockManager dockManager, string filename)
            {
            // The lock serializes callers because all of them share the static layoutUpgraded flag between
            // subscribing to LayoutUpgrade and reading it.
            lock (syncRoot)
                {
                // layoutUpgraded must be cleared before loading, because only OnLayoutUpgrade sets it back to
                // true; a stale true from an earlier call would make every load look outdated.
                layoutUpgraded = false;
                // Path.GetTempFileName creates an empty file, which the save below overwrites with
                // the current layout.
                string tempFile = Path.GetTempFileName();
                try
                    {
                    // The current layout is saved first so it can be put back if the saved layout
                    // has to be rejected.
                    dockManager.SaveLayoutToXml(tempFile);
                    // The handler is attached only around the restore from the saved file, so the
                    // restore of the temp file can never set layoutUpgraded again.
                    dockManager.LayoutUpgrade += OnLayoutUpgrade;
                    dockManager.RestoreLayoutFromXml(filename);
                    // Removed right after loading so the fallback restore below can run without
                    // the handler attached.
                    dockManager.LayoutUpgrade -= OnLayoutUpgrade;
                    // The temp file holds the layout as it was before loading; when a
                    // LayoutUpgrade fired during the load, layoutUpgraded is true and that earlier layout is
                    // put back, so an outdated saved layout is replaced by the default one.
                    if (layoutUpgraded) dockManager.RestoreLayoutFromXml(tempFile); // если сохраненная разметка устарела - то вернем исходное состояние
                    }
                // A missing or unreadable file leaves the current layout as it is.
                catch { }
                finally
                    {
                    // Also when a step throws: the handler is removed and the temp file deleted.
                    dockManager.LayoutUpgrade -= OnLayoutUpgrade;
                    // The temp file is removed on every path, including failures, so repeated
                    // calls do not leave files behind.
                    File.Delete(tempFile);
                    }
                }
            }
        }
    }
