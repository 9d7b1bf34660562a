/*
 * Gives forms a shared idle hook and a version and position contract, and stores a form's window
 * state and bounds as a small XML string. FormBase and RibbonFormBase subscribe to
 * Application.Idle, forward each idle tick to the virtual OnIdle, and expose Version and
 * MustSavePosition through IFormBase. FormUti.SaveView writes a root element carrying the version
 * and, when wanted, a child element with the window state and, for normal windows, the bounds.
 * LoadView reads that child element back onto a form. Both methods use the same keyed element and
 * attribute names, so the two sides must change together.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using DevExpress.XtraBars.Ribbon;
using BaseLibNet2020;
using Form = System.Windows.Forms.Form;

namespace TeltaZo.Forms
{
    public class FormBase : DevExpress.XtraEditors.XtraForm, IFormBase
    {
        int version = 0;


        public FormBase()
        {
           
            // The handler is hooked up in the constructor, so every derived form receives the
            // application event without registering it again. It is unhooked when the form is
            // disposed, so the static event neither keeps a closed form alive nor calls it.
            Application.Idle += OnApplicationEvent;
            Disposed += delegate { Application.Idle -= OnApplicationEvent; };
        }



        /// <summary>
        /// SaveView writes this value as an attribute of the root element, but LoadView does not
        /// read it back.
        /// </summary>
        public virtual int Version
        {
            get { return version; }
            set { version = value; }
        }


        /// <summary>
        /// When this is false, SaveView leaves out the position element, so a later LoadView keeps
        /// the form's current state and bounds. The default is true when
        /// ConfigStream.UncheckDisk(11016) is nonzero.
        /// </summary>
        public virtual bool  MustSavePosition
	    {
            get { return ConfigStream.UncheckDisk(11016) != 0; }
	    }

       
        /// <summary>
        /// Runs on the UI thread at every idle tick, so an override that takes long delays message
        /// handling.
        /// </summary>
        public virtual void OnIdle()
        {
        }

        void OnApplicationEvent(object sender, EventArgs e)
        {
            this.OnIdle();

        }


        }


    




    public static class FormUti
    {
        /// <summary>
        /// Applies a string produced by SaveView to the form. It returns without change in the
        /// designer or on null or empty input, and malformed XML makes LoadXml throw.
        /// </summary>
        public static void LoadView(this  Form form, string xml)
        {

            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;
            if (string.IsNullOrEmpty(xml))
                return;

            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            var root = xmlDocument.FirstChild;


            // Skips leading nodes, such as an XML declaration, until it reaches the node named
            // like SaveView's root element.
            while (root.Name != null &&
                  root.Name != AddinStream.UncheckDisk(8733))
                root = root.NextSibling;


            if (root == null) return;

            var iterator = root.ChildNodes.GetEnumerator();
            try
            {
                while (iterator.MoveNext())
                {

                    var child = (XmlNode)iterator.Current;

                    // Only children named like SaveView's position element are read; other
                    // children and the root's own attributes are ignored.
                    if (child.Name == AddinStream.UncheckDisk(8742))
                    {

                        var attIterator = child.Attributes.GetEnumerator();

                        try
                        {
                            while (attIterator.MoveNext())
                            {
                                var attr = (XmlAttribute)attIterator.Current;

                                var attName = attr.Name;
 

                                if (attName == AddinStream.UncheckDisk(8759))
                                {
                                    // Attributes are applied in document order, and SaveView
                                    // writes the window state first, so the state is set before
                                    // any bounds. A value that is not a FormWindowState name makes
                                    // Enum.Parse throw out of LoadView.
                                    form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), attr.Value);
                                    continue;

                                }

                                if (attName == AddinStream.UncheckDisk(8784))
                                {
                                    // A bound that does not parse as an int is skipped and keeps
                                    // the form's current value; for example, "abc" leaves Left
                                    // unchanged.
                                    try { form.Left = int.Parse(attr.Value); } catch { };
                                    continue;
                                }

                                if (attName == AddinStream.UncheckDisk(8793))
                                {
                                    try { form.Top = int.Parse(attr.Value); } catch { }
                                    continue;
                                }

                                if (attName == AddinStream.UncheckDisk(8800))
                                {
                                    try { form.Width = int.Parse(attr.Value); } catch { };
                                    continue;
                                }

                                if (attName == AddinStream.UncheckDisk(8811))
                                {
                                    try { form.Height = int.Parse(attr.Value); } catch { }
                                    continue;
                                }



                            }
                        }
                        finally
                        {
                            var attDisposable = attIterator as IDisposable;
                            if (attDisposable != null) attDisposable.Dispose();
                        }







                    }
                }
            }
            finally
            {
                var disposable = iterator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }





        }




        public static string SaveView(this  Form form)
        {
            // In the designer the result is null, while a null form gives an empty string, so the
            // two cases can be told apart.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return null;

            if (form == null) return string.Empty;



            IFormBase formBase = form as IFormBase;



            StringBuilder sb = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings();

            settings.Indent = ConfigStream.UncheckDisk(11020) != 0;
            settings.IndentChars = AddinStream.UncheckDisk(8824);
            settings.NewLineChars = AddinStream.UncheckDisk(1790);
            settings.OmitXmlDeclaration = ConfigStream.UncheckDisk(11024) != 0;


            var xmlStrWriter = XmlWriter.Create(sb, settings);

            try
            {

                xmlStrWriter.WriteStartElement(AddinStream.UncheckDisk(8733));

                if (formBase != null)
                {
                    xmlStrWriter.WriteAttributeString(AddinStream.UncheckDisk(7462), formBase.Version.ToString());
                }

                // A form without IFormBase always gets the position element, while an IFormBase
                // form gets it only when MustSavePosition is true.
                if (formBase == null || formBase.MustSavePosition)
                {
                    xmlStrWriter.WriteStartElement(AddinStream.UncheckDisk(8742));
                    xmlStrWriter.WriteAttributeString(AddinStream.UncheckDisk(8759), form.WindowState.ToString());

                    // Bounds are written only for a normal window. A string saved while the form
                    // was maximized or minimized restores only the state, and the form keeps its
                    // existing bounds.
                    if (form.WindowState == FormWindowState.Normal)
                    {
                        xmlStrWriter.WriteAttributeString(AddinStream.UncheckDisk(8784), form.Left.ToString());
                        xmlStrWriter.WriteAttributeString(AddinStream.UncheckDisk(8793), form.Top.ToString());
                        xmlStrWriter.WriteAttributeString(AddinStream.UncheckDisk(8800), form.Width.ToString());
                        xmlStrWriter.WriteAttributeString(AddinStream.UncheckDisk(8811), form.Height.ToString());

                    }


                    xmlStrWriter.WriteEndElement();

                }

                xmlStrWriter.WriteEndElement();

            }
            finally
            {
                // Disposing the writer flushes any pending output into sb, which is why ToString
                // is called only after this block.
                if (xmlStrWriter != null) xmlStrWriter.Dispose();

            }



            return sb.ToString();
        }



    }








    /// <summary>
    /// Provides the same Version, MustSavePosition and idle hook as FormBase for ribbon forms, but
    /// its MustSavePosition default reads key 11028 instead of 11016.
    /// </summary>
    public class RibbonFormBase : RibbonForm, IFormBase
    {
        int version = 0;

        
        
        public RibbonFormBase()
        {
            // This form hooks up (and unhooks) the same way as FormBase, but the handler below
            // makes a different call.
            Application.Idle += OnApplicationEvent;
            Disposed += delegate { Application.Idle -= OnApplicationEvent; };
        }



        public virtual int Version
        {
            get { return version; }
            set { version = value; }
        }


        public virtual bool MustSavePosition
	    {
            get { return ConfigStream.UncheckDisk(11028) != 0; }
	    }

       
        public virtual void OnIdle()
        {
        }

        void OnApplicationEvent(object sender, EventArgs e)
        {
            this.OnIdle();

        }


    }



}
