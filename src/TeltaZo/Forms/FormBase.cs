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
            DomainStack.UncheckDisk(OnApplicationEvent);
            Disposed += delegate { Application.Idle -= OnApplicationEvent; };
        }



        public virtual int Version
        {
            get { return version; }
            set { version = value; }
        }


        public virtual bool  MustSavePosition
	    {
            // This defaults to a fixed configured value. Derived forms override it to opt in or
            // out of saving their position.
            get { return ConfigStream.UncheckDisk(11016) != 0; }
	    }

       
        public virtual void OnIdle()
        {
        }

        void OnApplicationEvent(object sender, EventArgs e)
        {
            ActionSet.UncheckDisk(this);

        }


        }


    




    public static class FormUti
    {
        public static void LoadView(this  Form form, string xml)
        {

            // These two checks leave the form unchanged: the first regardless of input, the second
            // depending on the xml text.
            if (WindowDictionary.UncheckDisk()) return;
            if (ClientAttribute.UncheckDisk(xml))
                return;

            var xmlDocument = ToolboxEditor.UncheckDisk();
            PageSerializer.UncheckDisk(xmlDocument, xml);
            var tree = PluginEventArgs.UncheckDisk(xmlDocument);


            // This walks forward while the current node's name matches, and stops at the first
            // non-matching node or at the end.
            while (MethodQueue.UncheckDisk(tree) != null &&
                  IconList.UncheckDisk(MethodQueue.UncheckDisk(tree), AddinStream.UncheckDisk(8733)))
                tree = TextFileSerializer.UncheckDisk(tree);


            // If nothing is left to read, the form keeps its current layout.
            if (tree == null) return;

            var iterator = StubEditor.UncheckDisk(MenuItemOptions.UncheckDisk(tree));
            try
            {
                while (ResourceDesigner.UncheckDisk(iterator))
                {

                    var thumbCommand = IconScope.UncheckDisk(ProcessAttribute.UncheckDisk(iterator));

                    // Only children whose name matches are read. Other children are skipped
                    // without error.
                    if (NodeAttribute.UncheckDisk(MethodQueue.UncheckDisk(thumbCommand), AddinStream.UncheckDisk(8742)))
                    {

                        var attIterator = OutlineOptions.UncheckDisk(FormQueue.UncheckDisk(thumbCommand));

                        try
                        {
                            while (ResourceDesigner.UncheckDisk(attIterator))
                            {
                                var attr = DockingPaneDesigner.UncheckDisk(ProcessAttribute.UncheckDisk(attIterator));

                                var attName = MethodQueue.UncheckDisk(attr);
 

                                if (NodeAttribute.UncheckDisk(attName, AddinStream.UncheckDisk(8759)))
                                {
                                    ImageScope.UncheckDisk(form, ContextInfo.UncheckDisk(AssemblyCollection.UncheckDisk(Emulator.UncheckDisk(ImageSite.UncheckDisk()), RegistryInfo.UncheckDisk(attr))));
                                    continue;

                                }

                                if (NodeAttribute.UncheckDisk(attName, AddinStream.UncheckDisk(8784)))
                                {
                                    // Each branch ends in continue, so an attribute is handled by
                                    // the first name it matches and by no later check.
                                    try { ActivatorLoader.UncheckDisk(form, ContextCollection.UncheckDisk(RegistryInfo.UncheckDisk(attr))); } catch { };
                                    continue;
                                }

                                if (NodeAttribute.UncheckDisk(attName, AddinStream.UncheckDisk(8793)))
                                {
                                    try { SolutionTable.UncheckDisk(form, ContextCollection.UncheckDisk(RegistryInfo.UncheckDisk(attr))); } catch { }
                                    continue;
                                }

                                if (NodeAttribute.UncheckDisk(attName, AddinStream.UncheckDisk(8800)))
                                {
                                    try { CommandFactory.BuildQueue(form, ContextCollection.UncheckDisk(RegistryInfo.UncheckDisk(attr))); } catch { };
                                    continue;
                                }

                                if (NodeAttribute.UncheckDisk(attName, AddinStream.UncheckDisk(8811)))
                                {
                                    try { IconAttribute.UncheckDisk(form, ContextCollection.UncheckDisk(RegistryInfo.UncheckDisk(attr))); } catch { }
                                    continue;
                                }



                            }
                        }
                        finally
                        {
                            // The attribute iterator is released even if applying a value throws,
                            // so that nothing stays open across the outer loop.
                            var attDisposable = PluginLoader.UncheckDisk(attIterator);
                            if (attDisposable != null) DeviceList.UncheckDisk(attDisposable);
                        }







                    }
                }
            }
            finally
            {
                // The outer iterator is released the same way, including on an early exit from the
                // loop.
                var disposable = PluginLoader.UncheckDisk(iterator);
                if (disposable != null) DeviceList.UncheckDisk(disposable);
            }





        }




        public static string SaveView(this  Form form)
        {
            if (WindowDictionary.UncheckDisk()) return null;

            // A null form yields an empty string, while the check above yields null. Callers can
            // tell the two cases apart.
            if (form == null) return string.Empty;



            IFormBase prop = DeviceCollection.UncheckDisk(form);



            StringBuilder sb = MenuItemStream.UncheckDisk();

            XmlWriterSettings settings = ConditionResolver.UncheckDisk();

            DockingPaneEditor.UncheckDisk(settings, ConfigStream.UncheckDisk(11020) != 0);
            ToolbarStack.UncheckDisk(settings, AddinStream.UncheckDisk(8824));
            EditorTree.UncheckDisk(settings, AddinStream.UncheckDisk(1790));
            AspectSerializer.UncheckDisk(settings, ConfigStream.UncheckDisk(11024) != 0);


            var xmlStrWriter = DiskConverter.UncheckDisk(sb, settings);

            try
            {

                XmlFileSite.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8733));

                int value;

                if (prop != null)
                {
                    value = StoreResolver.UncheckDisk(prop);
                    DockingPaneInfo.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(7462), ActivatorSettings.UncheckDisk(ref value));
                }

                // The element holding the form values is written when there is no IFormBase, or
                // when its flag is true. The Version-style value above is written only when the
                // form has an IFormBase.
                if (prop == null || NodeTable.UncheckDisk(prop) == true)
                {
                    XmlFileSite.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8742));
                    DockingPaneInfo.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8759), PackageType.UncheckDisk(form).ToString());

                    // The four numeric values are written only when this form value is 0.
                    // Otherwise only that value is stored, and LoadView gets nothing further to
                    // apply.
                    if (PackageType.UncheckDisk(form) == 0)
                    {
                        value = DatabaseType.UncheckDisk(form);
                        DockingPaneInfo.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8784), ActivatorSettings.UncheckDisk(ref value));
                        value = MemoryTable.UncheckDisk(form);
                        DockingPaneInfo.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8793), ActivatorSettings.UncheckDisk(ref value));
                        value = SelectionConverter.BuildQueue(form);
                        DockingPaneInfo.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8800), ActivatorSettings.UncheckDisk(ref value));
                        value = ImageContext.UncheckDisk(form);
                        DockingPaneInfo.UncheckDisk(xmlStrWriter, AddinStream.UncheckDisk(8811), ActivatorSettings.UncheckDisk(ref value));

                    }


                    // This pairs with the element opened just above it, so it closes before the
                    // outer element.
                    PageConverter.UncheckDisk(xmlStrWriter);

                }

                // This pairs with the outer element opened at the start of the try block.
                PageConverter.UncheckDisk(xmlStrWriter);

            }
            finally
            {
                // The writer is disposed before the builder is read below, so the returned text is
                // complete.
                if (xmlStrWriter != null) DeviceList.UncheckDisk(xmlStrWriter);

            }



            return AssistantToken.UncheckDisk(sb);
        }



    }








    public class RibbonFormBase : RibbonForm, IFormBase
    {
        int version = 0;

        
        
        public RibbonFormBase()
        {
            // This form hooks up (and unhooks) the same way as FormBase, but the handler below
            // makes a different call.
            DomainStack.UncheckDisk(OnApplicationEvent);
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
            ViewList.UncheckDisk(this);

        }


    }



}
