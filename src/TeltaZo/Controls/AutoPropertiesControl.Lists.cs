/*
 * Declares the list model and header-row types nested in AutoPropertiesControl. ListBase exposes a
 * titled, counted set of ListItem objects, and each item is paired with its fields in an
 * ItemSection. ItemSection.CreateHeaderRow returns a plain CategoryRow for items that cannot be
 * deleted and an ItemHeaderRow for items that can. Only deletable items therefore keep a link from
 * the grid row back to the item. HeaderRowMatch finds a section by comparing its header to a known
 * row by reference, and the interfaces and delegates declare callbacks for highlighting, change
 * notification, property visibility and grid events.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Plot2014;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using SirioBase;

namespace TeltaZo.Controls
{
    public partial class AutoPropertiesControl : DevExpress.XtraVerticalGrid.PropertyGridControl, System.ComponentModel.ISupportInitialize
    {
        public interface ICanHighlightField
        {
            void Highlight(string fieldname);
        }

        /// <summary>
        /// Header row for a deletable item; it holds the ListItem so the item can be reached from
        /// the row alone.
        /// </summary>
        private class ItemHeaderRow : CategoryRow
        {
            public ItemHeaderRow(string caption, ListItem item)
                : base(caption)
            {

                this.item = item;
            }

            internal ListItem item;

            internal Rectangle rect;
        }

        /// <summary>
        /// Groups the header row for one item with the fields listed beneath it. item must be set
        /// before CreateHeaderRow is called.
        /// </summary>
        internal class ItemSection
        {
            public ItemSection()
            {

            }

            internal CategoryRow CreateHeaderRow()
            {

                // Assigns header and returns it in one expression; item must be non-null here, or
                // reading canDelete throws a NullReferenceException.
                return this.header = (!item.canDelete) ? new CategoryRow(item.title) : new ItemHeaderRow(item.title, item);
            }

            internal CategoryRow header;

            internal ListItem item;

            internal List<Field> fields = new List<Field>();
        }

        /// <summary>
        /// The header row whose icon was clicked: matches the section that row heads.
        /// </summary>
        private class HeaderRowMatch
        {
            internal ItemHeaderRow row;

            internal bool Matches(ItemSection section)
            {
                // Compares by reference, so only the exact row object that CreateHeaderRow stored
                // matches; another header with the same caption does not.
                return section.header == row;
            }
        }

        public abstract class ListBase
        {

            #region

            /// <summary>
            /// By default a list allows neither adding nor deleting, and Add returns null.
            /// </summary>
            public virtual bool canAdd
            {
                get
                {
                    return false;
                }
            }

            public virtual bool canDelete
            {
                get
                {
                    return false;
                }
            }

            public abstract string title
            {
                get;
            }

            public virtual ListItem Add()
            {
                return null;
            }

            public abstract int count
            {
                get;
            }

            #endregion
            public override string ToString()
            {
                // The title is passed through SirioUti.BuilderQuery and the result is used as a
                // format string with count as argument {0}; for example, a result of "Items ({0})"
                // with a count of 3 gives "Items (3)".
                return string.Format(SirioUti.BuilderQuery(title, false, false, null), this.count);
            }

            public abstract IEnumerable<ListItem> items
            {
                get;
            }
        }

        public abstract class ListItem
        {
            #region

            public virtual bool canDelete
            {
                get { return false; }
            }

            public virtual string title
            {
                get
                {
                    // Falls back to an empty string when item is null, so this default never
                    // yields a null caption.
                    return this.item != null ? this.item.ToString() : "";
                }
            }

            public abstract object item
            {
                get;
            }

            public virtual bool Delete()
            {
                return false;
            }
            #endregion
        }

        public interface IChangeFieldReceiver
        {
            void OnChange(AutoPropertiesControl sender, string fieldName);
        }

        public interface IChangeReceiver
        {
            void OnChange(object sender);
        }

        public interface IPropertyVisible
        {
            bool PropertyVisible(string name);
        }

        public delegate void OnInitEvent(object sender, OnInitArgs e);
        public delegate void OnDefaultValueEvent(object sender, OnDefaultValueArgs e);
        public delegate void OnCustomClickEvent(object sender, OnCustomClickArgs e);
        public delegate void OnVisibleEvent(object sender, OnVisibleArgs e);
    }
}
