/*
 * Keeps one process-wide registry of form field definitions, keyed by name, and fills it either
 * from definitions built in code or from an XML description. Each field kind has an interface that
 * lists what a form needs to show it, plus a plain settable class that implements that interface.
 * LoadXml parses the XML and hands its root to loadFieldsFromNode, which walks the tree, builds
 * one definition per recognized element and stores it under its name; the names of unrecognized
 * wrapper elements become folder prefixes. GetDefinition and IsOffline read the registry back. All
 * dictionary access goes through one shared monitor, taken by disposing the objects that
 * lockObject returns, and the XML walker depends on LoadXml already holding that monitor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Xml;

namespace TeltaZo
{
    public static partial class Fields
    {
        /// <summary>
        /// Common shape of every field kind: a registry key (name), display texts, two flags and
        /// the offline value. The registry stores values of this type, so callers must type-test
        /// against the narrower interfaces to reach kind-specific data.
        /// </summary>
        public interface IDefinition
        {
            string name { get; }
            string label { get; }
            string tooltip { get; }
            string placeHolder { get; }

            bool required { get; }
            bool readOnly { get; }

            /// <summary>
            /// The value the field takes while it works offline; null for a field that is not
            /// offline.
            /// </summary>
            string Default { get; }
        }

        /// <summary>
        /// Numeric field settings. The Numeric class starts min, max, scale and decimals at
        /// Defs.Null, so a value the XML leaves out keeps that marker instead of being set by the
        /// parser.
        /// </summary>
        public interface INumeric : IDefinition
        {
            double min { get; }
            double max { get; }
            double scale { get; }
            string unit { get; }
            int decimals { get; }
            string fieldNameDefault { get; }
        }

        /// <summary>
        /// Radio choices as (text, value, tooltip) triples, in the order they were added.
        /// </summary>
        public interface IRadio : IDefinition
        {
            IEnumerable<(string, object, string)> items { get; }
        }

        /// <summary>
        /// Select choices as (text, value) pairs. When the XML gives no value, the loader stores
        /// the text as the value.
        /// </summary>
        public interface ISelect : IDefinition
        {
            IEnumerable<(string, object)> items { get; }
        }

        /// <summary>
        /// Free-text field with an optional length setting and an optional list of suggested
        /// strings.
        /// </summary>
        public interface IString : IDefinition
        {
            int maxLength { get; }
            IEnumerable<string> items { get; }
        }

        public interface IDate : IDefinition
        {
        }

        public interface IColor : IDefinition
        {
        }

        /// <summary>
        /// Attribute that keeps the name passed to its constructor in a public field.
        /// </summary>
        public class FieldDefinitionAttribute : Attribute
        {
            public string name;

            public FieldDefinitionAttribute(string name)
            {
                this.name = name;
            }
        }

        #region object definition

        /// <summary>
        /// The single monitor target behind lockObject. Every read or write of fieldsByName in this
        /// class happens while it is held.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Registry contents. Keys are full field names, including any folder prefix added by the
        /// XML walker. A later definition with the same key replaces the earlier one.
        /// </summary>
        private static readonly Dictionary<string, IDefinition> fieldsByName = new Dictionary<string, IDefinition>();

        /// <summary>
        /// Returns the live dictionary. The lock is taken and released inside the getter, so it is
        /// no longer held while the caller uses the result; a caller that needs a consistent view
        /// must hold lockObject for the whole use.
        /// </summary>
        internal static Dictionary<string, IDefinition> definitions
        {
            get
            {
                using (lockObject)
                {
                    return fieldsByName;
                }
            }
        }

        /// <summary>
        /// Each get enters the monitor right away and returns a new handle. The handle must be
        /// disposed exactly once, on the thread that created it, because Monitor.Exit throws
        /// SynchronizationLockException when the thread does not own the lock. Monitor is
        /// reentrant, so code that already holds a handle can still call Add, Clear or
        /// GetDefinition.
        /// </summary>
        public static IDisposable lockObject
        {
            get
            {
                return new MonitorLock(syncRoot);
            }
        }

        /// <summary>
        /// Scope handle that ties Monitor.Enter to construction and Monitor.Exit to Dispose. This
        /// lets the registry use a using block in place of a lock statement, and lets outside
        /// callers hold the lock across several calls.
        /// </summary>
        private sealed class MonitorLock : IDisposable
        {
            private readonly object target;

            public MonitorLock(object target)
            {
                this.target = target;
                // Enter happens in the constructor, so the lock is already held by the time the
                // using block's body runs.
                Monitor.Enter(target);
            }

            /// <summary>
            /// Disposing twice would call Exit twice and throw once the thread no longer owns the
            /// monitor.
            /// </summary>
            public void Dispose()
            {
                Monitor.Exit(target);
            }
        }

        /// <summary>
        /// Empties the registry. Neither Add nor LoadXml clears first, so callers who want a full
        /// reload must call this before them.
        /// </summary>
        public static void Clear()
        {
            using (lockObject)
            {
                fieldsByName.Clear();
            }
        }

        /// <summary>
        /// Merges definitions into the registry without clearing it first. If fields is null,
        /// foreach throws, but the using block still releases the lock.
        /// </summary>
        public static void Add(IEnumerable<IDefinition> fields)
        {
            using (lockObject)
            {
                foreach (var field in fields)
                {
                    // Definitions whose name fails the IsNullOrEmpty check are skipped instead of
                    // being registered.
                    if (!field.name.IsNullOrEmpty())
                    {
                        // Uses the indexer, not Add, so a duplicate name replaces the earlier
                        // definition instead of throwing.
                        fieldsByName[field.name] = field;
                    }
                }
            }
        }


        /// <summary>
        /// Free-text field definition. The loader fills it from a String element, including its
        /// Item children.
        /// </summary>
        public class String : IString
        {
            /// <summary>
            /// Backing list behind items. The loader appends each Item text that is not empty, in
            /// document order.
            /// </summary>
            public List<string> vItems = new List<string>();

            #region IString

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public string placeHolder { get; set; }
            public bool required { get; set; }

            public bool readOnly { get; set; }
            public int maxLength { get; set; }
            public string Default { get; set; }

            /// <summary>
            /// Returns an iterator over vItems rather than the list itself, so readers going
            /// through the interface cannot change it. The list is read at the time of enumeration,
            /// and changing vItems during enumeration makes the list throw.
            /// </summary>
            public IEnumerable<string> items
            {
                get
                {
                    foreach (var v in vItems)
                    {
                        yield return v;
                    }
                }
            }

            #endregion
            /// <summary>
            /// Sets maxLength to 0 explicitly; it keeps that value when the XML has no maxLength
            /// attribute.
            /// </summary>
            public String()
            {
                maxLength = 0;
            }

            public override string ToString()
            {
                return name + " (string)";
            }
        }
        /// <summary>
        /// Numeric field definition, filled from a Numeric element.
        /// </summary>
        public class Numeric : INumeric
        {
            #region INumeric

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public bool readOnly { get; set; }
            public string Default { get; set; }

            public double min { get; set; }
            public double max { get; set; }
            /// <summary>
            /// scale gets the same starting marker as min, max and decimals, here through an
            /// initializer and not the constructor.
            /// </summary>
            public double scale { get; set; } = (double)Defs.Null;

            public string unit { get; set; }
            public int decimals { get; set; }
            public string placeHolder { get; set; }
            public bool required { get; set; }
            public string fieldNameDefault { get; set; }

            
            #endregion
            /// <summary>
            /// decimals, min and max start at the Defs.Null marker so they can be told apart from
            /// values the XML sets explicitly.
            /// </summary>
            public Numeric()
            {
                decimals = (int)Defs.Null;
                min = (double)Defs.Null;
                max = (double)Defs.Null;
            }

            public override string ToString()
            {
                return name + " (numeric)";
            }
        }
        /// <summary>
        /// Single-choice list definition, filled from a Select element and its Item children.
        /// </summary>
        public class Select : ISelect
        {
            #region ISelect

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public string placeHolder { get; set; }
            public bool required { get; set; }
            public bool readOnly { get; set; }
            public string Default { get; set; }

            /// <summary>
            /// The loader adds (text, value) pairs, with value as a string that defaults to the
            /// text.
            /// </summary>
            public List<(string, object)> vItems = new List<(string, object)>();

            /// <summary>
            /// Iterator over vItems, with the same live, read-only view as String.items.
            /// </summary>
            public IEnumerable<(string, object)> items
            {
                get
                {
                    foreach (var i in vItems)
                    {
                        yield return i;
                    }
                }
            }

            #endregion
            public Select()
            {
                
            }

            public override string ToString()
            {
                return name + " (select)";
            }
        }
        /// <summary>
        /// Radio button group definition. Each option can also carry its own tooltip.
        /// </summary>
        public class Radio : IRadio
        {
            #region IRadio

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public string placeHolder { get; set; }
            public bool required { get; set; }
            public bool readOnly { get; set; }
            public string Default { get; set; }
            /// <summary>
            /// The element names are title, value and tooltip. The optional tooltip stays null when
            /// the Item has no tooltip attribute.
            /// </summary>
            public List<(string title, object value, string tooltip)> vItems = new List<(string text, object value, string tooltip)>();

            public IEnumerable<(string, object, string)> items
            {
                get
                {
                    foreach (var i in vItems)
                    {
                        yield return i;
                    }
                }
            }

            #endregion
            public Radio()
            {
                
            }

            public override string ToString()
            {
                return name + " (radio)";
            }
        }
        public class Date : IDate
        {
            #region IDate

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public string placeHolder { get; set; }
            public bool required { get; set; }

            public bool readOnly { get; set; }
            public string Default { get; set; }

            #endregion
            public Date()
            {
            }

            public override string ToString()
            {
                return name + " (date)";
            }
        }
        /// <summary>
        /// Checkbox definition interface; useLabelOnControl is the one setting it adds to the
        /// common ones.
        /// </summary>
        public interface ICheck : IDefinition
        {
            bool useLabelOnControl { get; }
        }
        /// <summary>
        /// Checkbox definition, filled from a Check element.
        /// </summary>
        public class Check : ICheck
        {
            #region ICheck

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public string placeHolder { get; set; }

            public bool required { get; set; }
            public bool readOnly { get; set; }
            public string Default { get; set; }

            /// <summary>
            /// Starts as true, so it only turns false when the XML has useLabelOnControl="false".
            /// </summary>
            public bool useLabelOnControl { get; set; } = true;

            #endregion
            public Check()
            {
                
            }

            public override string ToString()
            {
                return name + " (check)";
            }
        }

        /// <summary>
        /// Color field definition, filled from a Color element. Its required and readOnly start
        /// false, the same as the bool default in the other classes.
        /// </summary>
        public class ColorType : IColor
        {
            #region IColor

            public string name { get; set; }
            public string label { get; set; }
            public string tooltip { get; set; }
            public string placeHolder { get; set; }

            public bool required { get; set; } = false;
            public bool readOnly { get; set; } = false;
            public string Default { get; set; }

            #endregion
            public ColorType()
            {
                
            }

            public override string ToString()
            {
                return name + " (color)";
            }
        }

        #endregion

        /// <summary>
        /// The definition registered under the name, or null.
        /// </summary>
        public static IDefinition GetDefinition(string name)
        {
            IDefinition definition;
            using (lockObject)
            {
                // The null check comes before TryGetValue because Dictionary throws
                // ArgumentNullException for a null key; a null name therefore returns null.
                return name != null && fieldsByName.TryGetValue(name, out definition) ? definition : null;
            }
        }

        /// <summary>
        /// A field is offline when its definition gives the value it takes offline.
        /// </summary>
        public static bool IsOffline(string name)
        {
            // GetDefinition takes and releases the lock on its own, so this check sees the
            // registry as it is at that moment. Among XML-loaded fields, only String reads a
            // default attribute, so other kinds count as offline only when added through Add with
            // Default set.
            IDefinition definition = GetDefinition(name);
            return definition != null && definition.Default != null;
        }


        #region loadXml

        /// <summary>
        /// Parses the whole XML under the registry lock and merges it into the existing contents. A
        /// malformed document throws XmlException before anything is stored. A parse error in a
        /// later attribute throws after earlier fields are already registered, but the lock is
        /// still released.
        /// </summary>
        public static void LoadXml(string xml)
        {
            using (lockObject)
            {
                var doc = new XmlDocument();
                // Setting no resolver stops the document from fetching external DTDs or entities
                // while it loads.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                // Only a top-level element named exactly Fields is read. The XML declaration,
                // comments and any root with another name are ignored.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == "Fields")
                    {
                        // The root's own name is not added as a prefix, so fields directly under
                        // Fields keep their plain names.
                        loadFieldsFromNode(node, string.Empty, false);
                    }
                }
            }
        }

        /// <summary>
        /// Recursive walker. It expects the caller to hold the registry lock, because it writes
        /// fieldsByName directly. prefix collects folder names; foldersNamesInclude says whether
        /// this node's name joins the prefix.
        /// </summary>
        static void loadFieldsFromNode(XmlNode node, string prefix, bool foldersNamesInclude)
        {
            // Example: the walker reaches <Engine> with prefix "" and then <Sensors> inside it,
            // giving prefix "Engine/Sensors/". A <Numeric name="rpm"> there is registered as
            // "Engine/Sensors/rpm".
            if (foldersNamesInclude)
            {
                prefix = string.Concat(prefix, node.Name, "/");
            }
            // Element names are matched case-sensitively. A known name builds a definition; any
            // other node is treated as a folder.
            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    // Each case follows the same steps: create the object, copy the attributes it
                    // knows (ignoring unknown ones), then register it if it has a name. Later
                    // elements with the same full name replace earlier ones.
                    case "String":
                        {
                            var sf = new String();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        sf.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        sf.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        sf.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        sf.placeHolder = attribute.Value;
                                        break;
                                    case "maxLength":
                                        // int.Parse uses the current culture and throws
                                        // FormatException on text that is not a number, stopping
                                        // the rest of the load.
                                        sf.maxLength = int.Parse(attribute.Value);
                                        break;
                                    case "default":
                                        sf.Default = attribute.Value;
                                        break;
                                    case "required":
                                        // Trim lets values such as " true " parse. bool.Parse
                                        // accepts true or false in any letter case and throws on
                                        // anything else, such as "1" or "yes".
                                        sf.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        sf.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                }
                            }

                            // Only child elements named Item count. Other children of a String
                            // element are not walked, so they never become folders.
                            foreach (XmlNode cItem in child.ChildNodes)
                            {
                                if (cItem.Name == "Item")
                                {
                                    string text = null;
                                    foreach (XmlAttribute attribute in cItem.Attributes)
                                    {
                                        if (attribute.Name == "text")
                                        {
                                            text = attribute.Value;
                                        }
                                    }
                                    // An Item with no text attribute, or an empty one, is dropped,
                                    // so vItems never holds empty strings.
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        sf.vItems.Add(text);
                                    }
                                }
                            }

                            // A field with no name attribute is built but never registered. The
                            // prefix is added when the name is set, so this checks the full name.
                            if (!string.IsNullOrEmpty(sf.name))
                            {
                                fieldsByName[sf.name] = sf;
                            }
                            break;
                        }
                    // Color reads no default attribute, so its Default stays null.
                    case "Color":
                        {
                            var cp = new ColorType();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        cp.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        cp.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        cp.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        cp.placeHolder = attribute.Value;
                                        break;
                                    case "required":
                                        cp.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        cp.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                }
                            }

                            if (!string.IsNullOrEmpty(cp.name))
                            {
                                fieldsByName[cp.name] = cp;
                            }
                            break;
                        }
                    case "Numeric":
                        {
                            var nf = new Numeric();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        nf.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        nf.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        nf.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        nf.placeHolder = attribute.Value;
                                        break;
                                    case "min":
                                        // Numbers use the invariant culture, so "0.5" parses the
                                        // same way on every machine. Unlike the int attributes,
                                        // this does not depend on the current culture.
                                        nf.min = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                                        break;
                                    case "max":
                                        nf.max = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                                        break;
                                    case "scale":
                                        nf.scale = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                                        break;
                                    case "unit":
                                        nf.unit = attribute.Value;
                                        break;
                                    case "decimals":
                                        // Uses the current culture, like maxLength, and not the
                                        // invariant culture that the double attributes use.
                                        nf.decimals = int.Parse(attribute.Value);
                                        break;
                                    case "required":
                                        nf.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        nf.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "fieldNameDefault":
                                        nf.fieldNameDefault = attribute.Value;
                                        break;
                                }
                            }

                            // Only named numerics are stored. Attributes the XML leaves out keep
                            // the constructor's marker values.
                            if (!string.IsNullOrEmpty(nf.name))
                            {
                                fieldsByName[nf.name] = nf;
                            }
                            break;
                        }
                    // Select items take text and value. The value is stored as a string inside the
                    // object slot.
                    case "Select":
                        {
                            var sl = new Select();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        sl.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        sl.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        sl.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        sl.placeHolder = attribute.Value;
                                        break;
                                    case "required":
                                        sl.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        sl.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                }
                            }

                            foreach (XmlNode cItem in child.ChildNodes)
                            {
                                if (cItem.Name == "Item")
                                {
                                    string t = null;
                                    string v = null;
                                    foreach (XmlAttribute attribute in cItem.Attributes)
                                    {
                                        switch (attribute.Name)
                                        {
                                            case "text":
                                                t = attribute.Value;
                                                break;
                                            case "value":
                                                v = attribute.Value;
                                                break;
                                        }
                                    }
                                    // An item with no text is skipped even if it has a value.
                                    if (!string.IsNullOrEmpty(t))
                                    {
                                        // Example: <Item text="Low"/> stores ("Low", "Low"), while
                                        // <Item text="Low" value="1"/> stores ("Low", "1").
                                        sl.vItems.Add((t, v ?? t));
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(sl.name))
                            {
                                fieldsByName[sl.name] = sl;
                            }
                            break;
                        }
                    // Radio works like Select but also accepts label as a name for the text and
                    // keeps a tooltip for each item.
                    case "Radio":
                        {
                            var rs = new Radio();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        rs.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        rs.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        rs.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        rs.placeHolder = attribute.Value;
                                        break;
                                    case "required":
                                        rs.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        rs.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                }
                            }

                            foreach (XmlNode cItem in child.ChildNodes)
                            {
                                if (cItem.Name == "Item")
                                {
                                    string t = null;
                                    string v = null;
                                    string d = null;
                                    foreach (XmlAttribute attribute in cItem.Attributes)
                                    {
                                        switch (attribute.Name)
                                        {
                                            // text and label write to the same variable, so when
                                            // both are present the one that comes later in
                                            // attribute order wins.
                                            case "text":
                                            case "label":
                                                t = attribute.Value;
                                                break;
                                            case "value":
                                                v = attribute.Value;
                                                break;
                                            case "tooltip":
                                                d = attribute.Value;
                                                break;
                                        }
                                    }
                                    // Items without text or label are dropped. value falls back to
                                    // the text, and the tooltip stays null when it is missing.
                                    if (!string.IsNullOrEmpty(t))
                                    {
                                        rs.vItems.Add((t, v ?? t, d));
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(rs.name))
                            {
                                fieldsByName[rs.name] = rs;
                            }
                            break;
                        }
                    // Date reads only the common attributes, and no default.
                    case "Date":
                        {
                            var df = new Date();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        df.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        df.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        df.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        df.placeHolder = attribute.Value;
                                        break;
                                    case "required":
                                        df.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        df.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                }
                            }

                            if (!string.IsNullOrEmpty(df.name))
                            {
                                fieldsByName[df.name] = df;
                            }
                            break;
                        }
                    // Check adds useLabelOnControl to the common attributes, but reads no default.
                    case "Check":
                        {
                            var cf = new Check();
                            foreach (XmlAttribute attribute in child.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "name":
                                        cf.name = prefix + attribute.Value;
                                        break;
                                    case "label":
                                        cf.label = attribute.Value;
                                        break;
                                    case "tooltip":
                                        cf.tooltip = attribute.Value;
                                        break;
                                    case "placeHolder":
                                        cf.placeHolder = attribute.Value;
                                        break;
                                    case "required":
                                        cf.required = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "readOnly":
                                        cf.readOnly = bool.Parse(attribute.Value.Trim());
                                        break;
                                    case "useLabelOnControl":
                                        cf.useLabelOnControl = bool.Parse(attribute.Value.Trim());
                                        break;
                                }
                            }

                            if (!string.IsNullOrEmpty(cf.name))
                            {
                                fieldsByName[cf.name] = cf;
                            }
                            break;
                        }
                    // Any other node is treated as a folder. Its children are walked with its name
                    // added to the prefix, so wrappers can be nested to any depth. Comment or text
                    // nodes reach this path too, but they have no children, so they add nothing.
                    default:
                        loadFieldsFromNode(child, prefix, true);
                        break;
                }
            }
        }

        #endregion
    }

}
