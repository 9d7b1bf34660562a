/*
 * Supplies the DevExpress bar manager with its own interface strings and its own customization
 * dialog. BarTexts answers string lookups by id, and BarCustomizationControl names, captions and
 * lays out the controls it inherits. All of these values come from AddinStream.UncheckDisk and
 * ConfigStream.UncheckDisk lookups by fixed key.
 */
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
    internal class BarTexts : DevExpress.XtraBars.Localization.BarLocalizer
    {


        public BarTexts()
        {
        }
        /// <summary>
        /// Returning the subclass makes the customization dialog use the texts and layout set in
        /// BarCustomizationControl.InitializeComponent.
        /// </summary>
        protected override DevExpress.XtraBars.Customization.CustomizationControl CreateCustomizationControl()
        {
            return new BarCustomizationControl();
        }

        public override string GetLocalizedString(DevExpress.XtraBars.Localization.BarString id)
        {
            // Each case is an offset from the base number returned by
            // ConfigStream.UncheckDisk(11032). For example, an id whose integer value is that base
            // plus 5 returns the string for key 8882.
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
                // Offsets 1 and 6, negative offsets and offsets above 18 all land here and get an
                // empty string, without calling the base lookup.
                default: return "";
            }
        }



    }




    internal partial class BarCustomizationControl : CustomizationControl
    {
        private IContainer components;


        public BarCustomizationControl()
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
            // The container is released only on an explicit Dispose, while base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// BeginInit and EndInit bracket the property changes so that each listed control applies
        /// them together, which means the two lists must name the same controls. Flags such as
        /// UseBackColor are true when the looked-up number is nonzero.
        /// </summary>
        private void InitializeComponent()
        {

            ((ISupportInitialize)toolBarsList).BeginInit();
            ((ISupportInitialize)lbCommands).BeginInit();
            ((ISupportInitialize)lbCategories).BeginInit();
            ((ISupportInitialize)cbOptionsShowFullMenus.Properties).BeginInit();
            ((ISupportInitialize)cbOptions_showFullMenusAfterDelay.Properties).BeginInit();
            ((ISupportInitialize)cbOptions_showTips.Properties).BeginInit();
            ((ISupportInitialize)cbOptions_ShowShortcutInTips.Properties).BeginInit();
            ((ISupportInitialize)tabControl).BeginInit();
            ((ISupportInitialize)tbNBDlgName.Properties).BeginInit();
            ((ISupportInitialize)cbOptions_largeIcons.Properties).BeginInit();
            ((ISupportInitialize)cbOptions_MenuAnimation.Properties).BeginInit();

            #region btClose


            btClose.Location = new Point(ConfigStream.UncheckDisk(11036), ConfigStream.UncheckDisk(11040));
            btClose.Name = AddinStream.UncheckDisk(9842);
            btClose.Text = AddinStream.UncheckDisk(9857);

            #endregion

            #region tpOptions

            tpOptions.Name = AddinStream.UncheckDisk(9870);
            tpOptions.Size = new Size(ConfigStream.UncheckDisk(11044), ConfigStream.UncheckDisk(11048));
            tpOptions.Text = AddinStream.UncheckDisk(9889);

            #endregion

            #region tpCommands
            tpCommands.Name = AddinStream.UncheckDisk(9906);
            tpCommands.Size = new Size(ConfigStream.UncheckDisk(11052), ConfigStream.UncheckDisk(11056));
            tpCommands.Text = AddinStream.UncheckDisk(9927);


            #endregion

            #region tpToolbars

            tpToolbars.Name = AddinStream.UncheckDisk(9944);
            tpToolbars.Size = new Size(ConfigStream.UncheckDisk(11060), ConfigStream.UncheckDisk(11064));
            tpToolbars.Text = AddinStream.UncheckDisk(9965);

            #endregion

            #region toolBarsList

            toolBarsList.Name = AddinStream.UncheckDisk(10010);
            #endregion

            #region btNewBar

            btNewBar.Name = AddinStream.UncheckDisk(10035);
            btNewBar.Text = AddinStream.UncheckDisk(10052);

            #endregion

            #region btDeleteBar

            btDeleteBar.Name = AddinStream.UncheckDisk(10071);
            btDeleteBar.Text = AddinStream.UncheckDisk(10094);
            #endregion

            #region lbDescription

            lbDescription.Name = AddinStream.UncheckDisk(10111);
            lbDescription.Size = new Size(ConfigStream.UncheckDisk(11068), ConfigStream.UncheckDisk(11072));
            #endregion

            #region lbCommandsControl

            lbCommands.Appearance.BackColor = SystemColors.Window;
            lbCommands.Appearance.Options.UseBackColor = ConfigStream.UncheckDisk(11076) != 0;

            #endregion

            #region lbCommands

            lbCommands.Name = AddinStream.UncheckDisk(10138);

            #endregion

            #region lbCategories

            lbCategories.Name = AddinStream.UncheckDisk(10159);

            #endregion

            #region cbOptionsShowFullMenus

            cbOptionsShowFullMenus.Name = AddinStream.UncheckDisk(10184);
            cbOptionsShowFullMenus.Properties.Caption = AddinStream.UncheckDisk(10229);

            #endregion

            #region cbOptions_showFullMenusAfterDelay

            cbOptions_showFullMenusAfterDelay.Name = AddinStream.UncheckDisk(10286);
            cbOptions_showFullMenusAfterDelay.Properties.Caption = AddinStream.UncheckDisk(10353);
            cbOptions_showFullMenusAfterDelay.Size = new Size(ConfigStream.UncheckDisk(11080), ConfigStream.UncheckDisk(11084));


            #endregion

            #region btOptions_Reset

            btOptions_Reset.Name = AddinStream.UncheckDisk(10436);
            btOptions_Reset.Size = new Size(ConfigStream.UncheckDisk(11088), ConfigStream.UncheckDisk(11092));
            btOptions_Reset.Text = AddinStream.UncheckDisk(10467);

            #endregion

            #region cbOptions_showTips

            cbOptions_showTips.Name = AddinStream.UncheckDisk(10592);
            cbOptions_showTips.Properties.Caption = AddinStream.UncheckDisk(10629);

            #endregion

            #region cbOptions_ShowShortcutInTips

            cbOptions_ShowShortcutInTips.Name = AddinStream.UncheckDisk(10684);
            cbOptions_ShowShortcutInTips.Properties.Caption = AddinStream.UncheckDisk(10741);
            cbOptions_ShowShortcutInTips.Size = new Size(ConfigStream.UncheckDisk(11096), ConfigStream.UncheckDisk(11100));

            #endregion

            #region lbDescCaption

            lbDescCaption.Name = AddinStream.UncheckDisk(10854);
            lbDescCaption.Size = new Size(ConfigStream.UncheckDisk(11104), ConfigStream.UncheckDisk(11108));

            lbDescCaption.Text = AddinStream.UncheckDisk(10881);

            #endregion

            #region lbOptions_Other

            lbOptions_Other.Name = AddinStream.UncheckDisk(10904);
            lbOptions_Other.Text = AddinStream.UncheckDisk(10935);
            #endregion

            #region lbOptions_PCaption

            lbOptions_PCaption.Name = AddinStream.UncheckDisk(10946);
            lbOptions_PCaption.Size = new Size(ConfigStream.UncheckDisk(11112), ConfigStream.UncheckDisk(11116));
            lbOptions_PCaption.Text = AddinStream.UncheckDisk(10983);
            #endregion

            #region tabControl

            tabControl.Name = AddinStream.UncheckDisk(11070);
            #endregion

            #region lbCategoriesCaption

            lbCategoriesCaption.Location = new Point(ConfigStream.UncheckDisk(11120), ConfigStream.UncheckDisk(11124));
            lbCategoriesCaption.Name = AddinStream.UncheckDisk(11091);
            lbCategoriesCaption.Text = AddinStream.UncheckDisk(11130);
            #endregion

            #region lbCommandsCaption

            lbCommandsCaption.Location = new Point(ConfigStream.UncheckDisk(11128), ConfigStream.UncheckDisk(11132));
            lbCommandsCaption.Name = AddinStream.UncheckDisk(11153);
            lbCommandsCaption.Text = AddinStream.UncheckDisk(11188);
            #endregion

            #region lbToolbarCaption

            lbToolbarCaption.Name = AddinStream.UncheckDisk(11207);
            lbToolbarCaption.Text = AddinStream.UncheckDisk(11240);
            lbToolbarCaption.Size = new Size(ConfigStream.UncheckDisk(11136), ConfigStream.UncheckDisk(11140));
            #endregion

            #region lbDivider3

            lbDivider3.Location = new Point(ConfigStream.UncheckDisk(11144), ConfigStream.UncheckDisk(11148));
            lbDivider3.Name = AddinStream.UncheckDisk(11287);
            lbDivider3.Size = new Size(ConfigStream.UncheckDisk(11152), ConfigStream.UncheckDisk(11156));

            #endregion

            #region btResetBar

            btResetBar.Name = AddinStream.UncheckDisk(11308);
            btResetBar.Text = AddinStream.UncheckDisk(11329);
            #endregion

            #region lbNBDlgCaption

            lbNBDlgCaption.Name = AddinStream.UncheckDisk(11356);
            #endregion

            #region tbNBDlgName

            tbNBDlgName.Name = AddinStream.UncheckDisk(11385);
            #endregion

            #region btNBDlgCancel

            btNBDlgCancel.Name = AddinStream.UncheckDisk(11408);
            #endregion

            #region btNBDlgOk

            btNBDlgOk.Name = AddinStream.UncheckDisk(11435);
            #endregion

            #region pnlNBDlg

            pnlNBDlg.Name = AddinStream.UncheckDisk(11454);
            #endregion

            #region btRenameBar

            btRenameBar.Name = AddinStream.UncheckDisk(11471);
            btRenameBar.Text = AddinStream.UncheckDisk(11494);
            #endregion

            #region cbOptions_largeIcons

            cbOptions_largeIcons.Name = AddinStream.UncheckDisk(11519);
            cbOptions_largeIcons.Properties.Caption = AddinStream.UncheckDisk(11560);



            #endregion

            #region lbOptions_MenuAnimation

            lbOptions_MenuAnimation.Name = AddinStream.UncheckDisk(11587);
            lbOptions_MenuAnimation.Size = new Size(ConfigStream.UncheckDisk(11160), ConfigStream.UncheckDisk(11164));
            lbOptions_MenuAnimation.Text = AddinStream.UncheckDisk(11634);
            #endregion

            #region cbOptions_MenuAnimation

            cbOptions_MenuAnimation.Location = new Point(ConfigStream.UncheckDisk(11168), ConfigStream.UncheckDisk(11172));
            cbOptions_MenuAnimation.Name = AddinStream.UncheckDisk(11669);
            cbOptions_MenuAnimation.Size = new Size(ConfigStream.UncheckDisk(11176), ConfigStream.UncheckDisk(11180));
            #endregion
            #region BarCustomizationControl
            this.Name = AddinStream.UncheckDisk(11716);
            #endregion

            ((ISupportInitialize)toolBarsList).EndInit();
            ((ISupportInitialize)lbCommands).EndInit();
            ((ISupportInitialize)lbCategories).EndInit();
            ((ISupportInitialize)cbOptionsShowFullMenus.Properties).EndInit();
            ((ISupportInitialize)cbOptions_showFullMenusAfterDelay.Properties).EndInit();
            ((ISupportInitialize)cbOptions_showTips.Properties).EndInit();
            ((ISupportInitialize)cbOptions_ShowShortcutInTips.Properties).EndInit();
            ((ISupportInitialize)tabControl).EndInit();
            ((ISupportInitialize)tbNBDlgName.Properties).EndInit();
            ((ISupportInitialize)cbOptions_largeIcons.Properties).EndInit();
            ((ISupportInitialize)cbOptions_MenuAnimation.Properties).EndInit();

        }





        #endregion

        #endregion






    }


}
