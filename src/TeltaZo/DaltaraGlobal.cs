/*
 * Binds Windows Forms controls to members of an object found by dotted paths, holds a shared
 * global instance that sets up localisation, and builds a context menu from items and separators.
 * DataLink.Link walks a control tree recursively. For each control implementing IRDataField, the
 * first path segment must equal the given name, and the remaining segments are resolved on the
 * object by reflection. DaltaraGlobal keeps the last constructed instance in a static field, and
 * Init creates one only if none exists. ContextMenu.Show numbers unnumbered items after the
 * highest existing id before turning them into menu entries, and each item can also write itself
 * as markup through Render, which shares a first flag across calls.
 */
using BaseLibNet2020;
using TeltaZo.Localizzazioni;
using TeltaZo.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TeltaZo
{
    public static class DataLink
    {
        /// <summary>
        /// Returns at once when the name, object or control is missing. Otherwise it handles c
        /// itself and then recurses into every child, so data fields nested in panels are reached
        /// even when c is not a data field.
        /// </summary>
        public static void Link(string internalName, object o, Control c)
        {
            if (string.IsNullOrEmpty(internalName)) return;
            if (o == null) return;
            if (c == null) return;
            if (c as IRDataField != null)
            {
                IRDataField ird = (IRDataField)c;
                List<string> list = null;
                string myfield = ird.FieldName;
                // Path and member name come from one of two sources. With TableName set, the whole
                // TableName is the path and FieldName is the member. Otherwise FieldName is split
                // and its last segment becomes the member, so "cust.Address.City" gives path
                // [cust, Address] and member City.
                if (!string.IsNullOrEmpty(ird.TableName)) list = ird.TableName.Split(new char[] { '.' }).ToList();
                else if (!string.IsNullOrEmpty(ird.FieldName)) { list = myfield.Split(new char[] { '.' }).ToList(); if (list != null) if (list.Count() >= 1) { myfield = list[list.Count() - 1]; list.RemoveAt(list.Count() - 1); } }
                if (list != null)
                {
                    if (list.Count() > 0)
                    {
                        // The first segment must equal internalName; it is dropped and the rest is
                        // resolved starting from o. With internalName "cust", the example above
                        // takes one step and reads o.Address. A bare FieldName such as "City"
                        // leaves an empty path, so nothing is bound.
                        if (list[0].ToString() == internalName)
                        {
                            list.RemoveAt(0);
                            object tmp = o;
                            // Each segment is looked up first as a public property, then as a
                            // public field. A missing member or a null value ends the walk with
                            // tmp null, and no binding is made.
                            while (tmp != null && list.Count() > 0)
                            {
                                PropertyInfo prop = tmp.GetType().GetProperty(list[0]);
                                if (prop != null)
                                {
                                    tmp = prop.GetValue(tmp, null); list.RemoveAt(0);
                                }
                                else
                                {
                                    FieldInfo fi = tmp.GetType().GetField(list[0]);
                                    if (fi != null) { tmp = fi.GetValue(tmp); list.RemoveAt(0); }
                                    else tmp = null;
                                }
                            }
                            if (tmp != null)
                            {
                                // Binding happens only when the resolved object has a public
                                // property with the member name; a public field is not accepted at
                                // this last step.
                                if (tmp.GetType().GetProperty(myfield) != null)
                                {
                                    // Existing bindings are cleared first, so linking the same
                                    // control again does not stack bindings.
                                    c.DataBindings.Clear();
                                    c.DataBindings.Add("", tmp, myfield);
                                }
                            }
                        }

                    }
                }
            }
            foreach (Control child in c.Controls)
            {
                Link(internalName, o, child);
            }
        }

    }

    public class DaltaraGlobal
    {
        /// <summary>
        /// Holds the last instance constructed; every constructor call overwrites it, including
        /// calls that build subclass instances.
        /// </summary>
        public static DaltaraGlobal Current;
        /// <summary>
        /// Localisation is initialised with the shared strings object each time an instance is
        /// created. The static field initialiser has already run by then.
        /// </summary>
        public DaltaraGlobal() { Current = this; Loc.Init(strings); }
        public static LanguageClass strings = new LanguageClass();
        /// <summary>
        /// Constructs an instance only when none exists, so an instance already in place, such as a
        /// subclass, is kept.
        /// </summary>
        public static void Init()
        {
            if (Current == null) Current = new DaltaraGlobal();
        }
        /// <summary>
        /// The base value is null; subclasses can override it.
        /// </summary>
        public virtual string GoogleApiKey { get { return null; } }
    }
    /// <summary>
    /// Aggiunge un menu contestuale all'oggetto richiesto
    /// </summary>
    public class ContextMenu
    {
        /// <summary>
        /// Item del menu contestuale
        /// </summary>
        public List<ContextMenuElement> Items = new List<ContextMenuElement>();        
        /// <summary>
        /// Costruttore
        /// </summary>
        public ContextMenu()
        {

        }
        /// <summary>
        /// Mostra il menu
        /// </summary>
        public void Show()
        {
            System.Windows.Forms.ContextMenu cmenu = new System.Windows.Forms.ContextMenu();
            // The first pass finds the highest ItemId, so generated ids start above every id the
            // caller set.
            int maxId = 0;
            foreach (ContextMenuElement el in Items)
            {
                if (el is ContextMenuItem)
                {
                    ContextMenuItem eli = (ContextMenuItem)el;
                    if (maxId < eli.ItemId) maxId = eli.ItemId;
                }
            }
            foreach (ContextMenuElement el in Items)
            {
                if (el is ContextMenuItem)
                {
                    ContextMenuItem eli = (ContextMenuItem)el;
                    // An item with ItemId 0 gets the next id after the maximum and keeps it, so
                    // later calls reuse the same id. For example, ids 3, 0, 0 become 3, 4, 5.
                    // Duplicate nonzero ids are left as they are.
                    if (eli.ItemId == 0) eli.ItemId = maxId = maxId + 1;
                    MenuItem mi = new MenuItem();
                    mi.Text = eli.Text;
                    // The entry carries the element's id in Tag; Visible and Enabled are not
                    // applied to the entry.
                    mi.Tag = eli.ItemId;
                    cmenu.MenuItems.Add(mi);
                }
                else if (el is ContextMenuSeparator) { cmenu.MenuItems.Add("-"); }
            }
        }
        /// <summary>
        /// Elemento del menu
        /// </summary>
        public abstract class ContextMenuElement
        {
            /// <summary>
            /// Costruttore
            /// </summary>
            public ContextMenuElement()
            {
                // Elements start visible.
                Visible = true;
            }
            private bool _visible;
            /// <summary>
            /// Visibile
            /// </summary>
            public bool Visible { get { return _visible; } set { _visible = value; } }
            /// <summary>
            /// The base Render writes nothing and leaves first unchanged, which is what separators
            /// inherit.
            /// </summary>
            internal virtual void Render(StringBuilder sb, ref bool first) { }
        }
        /// <summary>
        /// Voce del menu
        /// </summary>
        public class ContextMenuItem : ContextMenuElement
        {
            /// <summary>
            /// Costruttore
            /// </summary>
            public ContextMenuItem()
            {
                // Items start enabled; the two-argument constructor chains here, so it keeps this
                // default.
                Enabled = true;
            }
            /// <summary>
            /// Costruttore
            /// </summary>
            /// <param name="Text">Testo</param>
            /// <param name="OnClientClick">Codice JS eseguito all'atto del click</param>
            public ContextMenuItem(string Text, string OnClientClick): this()
            {
                this.Text = Text; this.OnClientClick = OnClientClick;
            }
            private int _itemId;
            /// <summary>
            /// Id della voce
            /// </summary>
            public int ItemId { get { return _itemId; } set { _itemId = value; } }
            private string _text;
            /// <summary>
            /// Testo
            /// </summary>
            public string Text { get { return _text; } set { _text = value; } }
            private bool _enabled;
            /// <summary>
            /// Abilitata
            /// </summary>
            public bool Enabled { get { return _enabled; } set { _enabled = value; } }
            private string _onClientClick;
            /// <summary>
            /// Codice JS eseguito all'atto del click
            /// </summary>
            public string OnClientClick { get { return _onClientClick; } set { _onClientClick = value; } }
            internal override void Render(StringBuilder sb, ref bool first)
            {
                // An item counts as disabled when it is turned off or has no click code. It still
                // renders, but without the onclick attribute.
                bool disabled = !Enabled || string.IsNullOrEmpty(OnClientClick);
                // Click code is HTML-encoded before it is placed in its div; empty code adds
                // nothing.
                string clickHtml = string.IsNullOrEmpty(OnClientClick) ? string.Empty : "<div class=\"map\">" + WebUtility.HtmlEncode(OnClientClick) + "</div>";
                // The parts go in this order: active marker, onclick attribute, id, click markup
                // and text.
                sb.Append(string.Concat(new string[]
                {
                    "",
                    first ? "active" : string.Empty,
                    disabled ? "" : "onclick=\"UncheckDiskscrSubmit('f');\"",
                    "",
                    ItemId.ToString(),
                    "",
                    clickHtml,
                    "",
                    Text,
                    ""
                }));
                // Clearing the shared flag means only the first item rendered with that flag gets
                // the active marker.
                first = false;
            }
        }
        /// <summary>
        /// Separatore del menu
        /// </summary>
        public class ContextMenuSeparator : ContextMenuElement
        {
            /// <summary>
            /// Costruttore
            /// </summary>
            public ContextMenuSeparator() { }
        }
    }
}
