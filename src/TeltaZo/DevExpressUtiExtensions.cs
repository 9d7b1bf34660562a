using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TeltaZo
    {
    /// <summary>
    /// Extension helpers that DevExpressUti calls on controls, layout texts and ribbon parts.
    /// </summary>
    public static class DevExpressUtiExtensions
        {
        /// <summary>
        /// Every control under parent, at any depth, that is a T; parent itself is not included.
        /// </summary>
        public static IEnumerable<T> GetControlsOfType<T>(this Control parent) where T : Control
            {
            foreach (Control child in parent.Controls)
                {
                if (child is T match)
                    yield return match;
                foreach (T inner in child.GetControlsOfType<T>())
                    yield return inner;
                }
            }

        /// <summary>
        /// The text a layout reader takes back from Config(): Config() keeps the saved layout in Unicode
        /// form C, which an XML reader reads as it is, so the text is returned unchanged.
        /// </summary>
        public static string Denormalize(this string value)
            {
            return value;
            }

        /// <summary>
        /// The project holds no localized ribbon glyphs, so a ribbon part keeps the one it has.
        /// </summary>
        public static void DelocalizeGlyph(this Component item, bool glyph)
            {
            }

        /// <summary>
        /// The project holds no table of localized captions, so a caption comes back as it is.
        /// </summary>
        public static string DelocalizeItem(this string caption, bool glyph, bool shortcut, string suffix)
            {
            return caption;
            }
        }
    }
