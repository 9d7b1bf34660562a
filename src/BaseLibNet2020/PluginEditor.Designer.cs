using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Customization;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
    internal class SymbolStream : DevExpress.XtraBars.Localization.BarLocalizer
    {


        public SymbolStream()
        {
        }
        protected override DevExpress.XtraBars.Customization.CustomizationControl CreateCustomizationControl()
        {
            return new PluginEditor();
        }

        public override string GetLocalizedString(DevExpress.XtraBars.Localization.BarString id)
        {
            switch ((int)id - ConfigStream.UncheckDisk(11032))
            {
                case 0: return AddinStream.UncheckDisk(8827);
                case 5: return AddinStream.UncheckDisk(8882);
                case 12: return AddinStream.UncheckDisk(8913);
                case 16: return AddinStream.UncheckDisk(8948);
                case 14: return AddinStream.UncheckDisk(8971);
                case 18: return AddinStream.UncheckDisk(8986);
                case 15: return AddinStream.UncheckDisk(9001);
                case 13: return AddinStream.UncheckDisk(9024);
                case 17: return AddinStream.UncheckDisk(9051);
                case 9: return AddinStream.UncheckDisk(9074);
                case 10: return AddinStream.UncheckDisk(9129);
                case 11: return AddinStream.UncheckDisk(9166);
                case 2: return AddinStream.UncheckDisk(9227);
                case 3: return AddinStream.UncheckDisk(9361);
                case 4: return AddinStream.UncheckDisk(9424);
                case 7: return AddinStream.UncheckDisk(9489);
                case 8: return AddinStream.UncheckDisk(9785);
                default: return "";
            }
        }



    }




    internal partial class PluginEditor : CustomizationControl
    {
        private IContainer components;


        public PluginEditor()
        {

            InitializeComponent();
        }




        #region frammento NON MODIFICARE !!!

        // NON MODIFICARE !!!

        #region  Component Designer generated code 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    DeviceList.UncheckDisk(components);
                }
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {

            StreamAttribute.UncheckDisk(toolBarsList);
            StreamAttribute.UncheckDisk(lbCommands);
            StreamAttribute.UncheckDisk(lbCategories);
            StreamAttribute.UncheckDisk(Process.UncheckDisk(cbOptionsShowFullMenus));
            StreamAttribute.UncheckDisk(Process.UncheckDisk(cbOptions_showFullMenusAfterDelay));
            StreamAttribute.UncheckDisk(Process.UncheckDisk(cbOptions_showTips));
            StreamAttribute.UncheckDisk(Process.UncheckDisk(cbOptions_ShowShortcutInTips));
            StreamAttribute.UncheckDisk(tabControl);
            StreamAttribute.UncheckDisk(EmulatorType.BuildQueue(tbNBDlgName));
            StreamAttribute.UncheckDisk(Process.UncheckDisk(cbOptions_largeIcons));
            StreamAttribute.UncheckDisk(DialogDesigner.UncheckDisk(cbOptions_MenuAnimation));

            #region btClose


            DeploymentResolver.UncheckDisk(btClose, new Point(ConfigStream.UncheckDisk(11036), ConfigStream.UncheckDisk(11040)));
            QueueQueue.BuildQueue(btClose, AddinStream.UncheckDisk(9842));
            PaneContext.UncheckDisk(btClose, AddinStream.UncheckDisk(9857));

            #endregion

            #region tpOptions

            QueueQueue.BuildQueue(tpOptions, AddinStream.UncheckDisk(9870));
            GroupScope.UncheckDisk(tpOptions, new Size(ConfigStream.UncheckDisk(11044), ConfigStream.UncheckDisk(11048)));
            PaneContext.UncheckDisk(tpOptions, AddinStream.UncheckDisk(9889));

            #endregion

            #region tpCommands
            QueueQueue.BuildQueue(tpCommands, AddinStream.UncheckDisk(9906));
            GroupScope.UncheckDisk(tpCommands, new Size(ConfigStream.UncheckDisk(11052), ConfigStream.UncheckDisk(11056)));
            PaneContext.UncheckDisk(tpCommands, AddinStream.UncheckDisk(9927));


            #endregion

            #region tpToolbars

            QueueQueue.BuildQueue(tpToolbars, AddinStream.UncheckDisk(9944));
            GroupScope.UncheckDisk(tpToolbars, new Size(ConfigStream.UncheckDisk(11060), ConfigStream.UncheckDisk(11064)));
            PaneContext.UncheckDisk(tpToolbars, AddinStream.UncheckDisk(9965));

            #endregion

            #region toolBarsList

            QueueQueue.BuildQueue(toolBarsList, AddinStream.UncheckDisk(10010));
            #endregion

            #region btNewBar

            QueueQueue.BuildQueue(btNewBar, AddinStream.UncheckDisk(10035));
            PaneContext.UncheckDisk(btNewBar, AddinStream.UncheckDisk(10052));

            #endregion

            #region btDeleteBar

            QueueQueue.BuildQueue(btDeleteBar, AddinStream.UncheckDisk(10071));
            PaneContext.UncheckDisk(btDeleteBar, AddinStream.UncheckDisk(10094));
            #endregion

            #region lbDescription

            QueueQueue.BuildQueue(lbDescription, AddinStream.UncheckDisk(10111));
            AddinProvider.BuildQueue(lbDescription, new Size(ConfigStream.UncheckDisk(11068), ConfigStream.UncheckDisk(11072)));
            #endregion

            #region lbCommandsControl

            PaneLayout.UncheckDisk(ConfigLayout.UncheckDisk(lbCommands), ControlScope.UncheckDisk());
            ActivatorDictionary.UncheckDisk(StreamStream.UncheckDisk(ConfigLayout.UncheckDisk(lbCommands)), ConfigStream.UncheckDisk(11076) != 0);

            #endregion

            #region lbCommands

            QueueQueue.BuildQueue(lbCommands, AddinStream.UncheckDisk(10138));

            #endregion

            #region lbCategories

            QueueQueue.BuildQueue(lbCategories, AddinStream.UncheckDisk(10159));

            #endregion

            #region cbOptionsShowFullMenus

            QueueQueue.BuildQueue(cbOptionsShowFullMenus, AddinStream.UncheckDisk(10184));
            OutlineResolver.UncheckDisk(Process.UncheckDisk(cbOptionsShowFullMenus), AddinStream.UncheckDisk(10229));

            #endregion

            #region cbOptions_showFullMenusAfterDelay

            QueueQueue.BuildQueue(cbOptions_showFullMenusAfterDelay, AddinStream.UncheckDisk(10286));
            OutlineResolver.UncheckDisk(Process.UncheckDisk(cbOptions_showFullMenusAfterDelay), AddinStream.UncheckDisk(10353));
            AddinProvider.BuildQueue(cbOptions_showFullMenusAfterDelay, new Size(ConfigStream.UncheckDisk(11080), ConfigStream.UncheckDisk(11084)));


            #endregion

            #region btOptions_Reset

            QueueQueue.BuildQueue(btOptions_Reset, AddinStream.UncheckDisk(10436));
            AddinProvider.BuildQueue(btOptions_Reset, new Size(ConfigStream.UncheckDisk(11088), ConfigStream.UncheckDisk(11092)));
            PaneContext.UncheckDisk(btOptions_Reset, AddinStream.UncheckDisk(10467));

            #endregion

            #region cbOptions_showTips

            QueueQueue.BuildQueue(cbOptions_showTips, AddinStream.UncheckDisk(10592));
            OutlineResolver.UncheckDisk(Process.UncheckDisk(cbOptions_showTips), AddinStream.UncheckDisk(10629));

            #endregion

            #region cbOptions_ShowShortcutInTips

            QueueQueue.BuildQueue(cbOptions_ShowShortcutInTips, AddinStream.UncheckDisk(10684));
            OutlineResolver.UncheckDisk(Process.UncheckDisk(cbOptions_ShowShortcutInTips), AddinStream.UncheckDisk(10741));
            AddinProvider.BuildQueue(cbOptions_ShowShortcutInTips, new Size(ConfigStream.UncheckDisk(11096), ConfigStream.UncheckDisk(11100)));

            #endregion

            #region lbDescCaption

            QueueQueue.BuildQueue(lbDescCaption, AddinStream.UncheckDisk(10854));
            AddinProvider.BuildQueue(lbDescCaption, new Size(ConfigStream.UncheckDisk(11104), ConfigStream.UncheckDisk(11108)));

            PaneContext.UncheckDisk(lbDescCaption, AddinStream.UncheckDisk(10881));

            #endregion

            #region lbOptions_Other

            QueueQueue.BuildQueue(lbOptions_Other, AddinStream.UncheckDisk(10904));
            PaneContext.UncheckDisk(lbOptions_Other, AddinStream.UncheckDisk(10935));
            #endregion

            #region lbOptions_PCaption

            QueueQueue.BuildQueue(lbOptions_PCaption, AddinStream.UncheckDisk(10946));
            AddinProvider.BuildQueue(lbOptions_PCaption, new Size(ConfigStream.UncheckDisk(11112), ConfigStream.UncheckDisk(11116)));
            PaneContext.UncheckDisk(lbOptions_PCaption, AddinStream.UncheckDisk(10983));
            #endregion

            #region tabControl

            QueueQueue.BuildQueue(tabControl, AddinStream.UncheckDisk(11070));
            #endregion

            #region lbCategoriesCaption

            DeploymentResolver.UncheckDisk(lbCategoriesCaption, new Point(ConfigStream.UncheckDisk(11120), ConfigStream.UncheckDisk(11124)));
            QueueQueue.BuildQueue(lbCategoriesCaption, AddinStream.UncheckDisk(11091));
            PaneContext.UncheckDisk(lbCategoriesCaption, AddinStream.UncheckDisk(11130));
            #endregion

            #region lbCommandsCaption

            DeploymentResolver.UncheckDisk(lbCommandsCaption, new Point(ConfigStream.UncheckDisk(11128), ConfigStream.UncheckDisk(11132)));
            QueueQueue.BuildQueue(lbCommandsCaption, AddinStream.UncheckDisk(11153));
            PaneContext.UncheckDisk(lbCommandsCaption, AddinStream.UncheckDisk(11188));
            #endregion

            #region lbToolbarCaption

            QueueQueue.BuildQueue(lbToolbarCaption, AddinStream.UncheckDisk(11207));
            PaneContext.UncheckDisk(lbToolbarCaption, AddinStream.UncheckDisk(11240));
            AddinProvider.BuildQueue(lbToolbarCaption, new Size(ConfigStream.UncheckDisk(11136), ConfigStream.UncheckDisk(11140)));
            #endregion

            #region lbDivider3

            DeploymentResolver.UncheckDisk(lbDivider3, new Point(ConfigStream.UncheckDisk(11144), ConfigStream.UncheckDisk(11148)));
            QueueQueue.BuildQueue(lbDivider3, AddinStream.UncheckDisk(11287));
            AddinProvider.BuildQueue(lbDivider3, new Size(ConfigStream.UncheckDisk(11152), ConfigStream.UncheckDisk(11156)));

            #endregion

            #region btResetBar

            QueueQueue.BuildQueue(btResetBar, AddinStream.UncheckDisk(11308));
            PaneContext.UncheckDisk(btResetBar, AddinStream.UncheckDisk(11329));
            #endregion

            #region lbNBDlgCaption

            QueueQueue.BuildQueue(lbNBDlgCaption, AddinStream.UncheckDisk(11356));
            #endregion

            #region tbNBDlgName

            QueueQueue.BuildQueue(tbNBDlgName, AddinStream.UncheckDisk(11385));
            #endregion

            #region btNBDlgCancel

            QueueQueue.BuildQueue(btNBDlgCancel, AddinStream.UncheckDisk(11408));
            #endregion

            #region btNBDlgOk

            QueueQueue.BuildQueue(btNBDlgOk, AddinStream.UncheckDisk(11435));
            #endregion

            #region pnlNBDlg

            QueueQueue.BuildQueue(pnlNBDlg, AddinStream.UncheckDisk(11454));
            #endregion

            #region btRenameBar

            QueueQueue.BuildQueue(btRenameBar, AddinStream.UncheckDisk(11471));
            PaneContext.UncheckDisk(btRenameBar, AddinStream.UncheckDisk(11494));
            #endregion

            #region cbOptions_largeIcons

            QueueQueue.BuildQueue(cbOptions_largeIcons, AddinStream.UncheckDisk(11519));
            OutlineResolver.UncheckDisk(Process.UncheckDisk(cbOptions_largeIcons), AddinStream.UncheckDisk(11560));



            #endregion

            #region lbOptions_MenuAnimation

            QueueQueue.BuildQueue(lbOptions_MenuAnimation, AddinStream.UncheckDisk(11587));
            AddinProvider.BuildQueue(lbOptions_MenuAnimation, new Size(ConfigStream.UncheckDisk(11160), ConfigStream.UncheckDisk(11164)));
            PaneContext.UncheckDisk(lbOptions_MenuAnimation, AddinStream.UncheckDisk(11634));
            #endregion

            #region cbOptions_MenuAnimation

            DeploymentResolver.UncheckDisk(cbOptions_MenuAnimation, new Point(ConfigStream.UncheckDisk(11168), ConfigStream.UncheckDisk(11172)));
            QueueQueue.BuildQueue(cbOptions_MenuAnimation, AddinStream.UncheckDisk(11669));
            AddinProvider.BuildQueue(cbOptions_MenuAnimation, new Size(ConfigStream.UncheckDisk(11176), ConfigStream.UncheckDisk(11180)));
            #endregion
            #region PluginEditor
            QueueQueue.UncheckDisk(this, AddinStream.UncheckDisk(11716));
            #endregion

            DiskProvider.UncheckDisk(toolBarsList);
            DiskProvider.UncheckDisk(lbCommands);
            DiskProvider.UncheckDisk(lbCategories);
            DiskProvider.UncheckDisk(Process.UncheckDisk(cbOptionsShowFullMenus));
            DiskProvider.UncheckDisk(Process.UncheckDisk(cbOptions_showFullMenusAfterDelay));
            DiskProvider.UncheckDisk(Process.UncheckDisk(cbOptions_showTips));
            DiskProvider.UncheckDisk(Process.UncheckDisk(cbOptions_ShowShortcutInTips));
            DiskProvider.UncheckDisk(tabControl);
            DiskProvider.UncheckDisk(EmulatorType.BuildQueue(tbNBDlgName));
            DiskProvider.UncheckDisk(Process.UncheckDisk(cbOptions_largeIcons));
            DiskProvider.UncheckDisk(DialogDesigner.UncheckDisk(cbOptions_MenuAnimation));

        }





        #endregion

        #endregion






    }


}
