/*
 * Shows the about dialog. The designer lays out the fixed controls, then the Load handler replaces
 * text, images and icon using the shared configuration in Kn_DataMemory and optional files in the
 * oem folder beside the executable. The configured language picks which resource table supplies
 * the version prefix. The link opens the configured web address.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KN_Common;

namespace KN_FormModel
{
    /// <summary>
    /// 系统关于对话框
    /// 说明：显示系统有关信息
    /// </summary>
    public partial class Kn_About : Form
    {   
        /// <summary>
        /// Set only in the Load handler, and only for Chinese or English.
        /// </summary>
        private ComponentResourceManager _Resource = null;

        public Kn_About()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void netLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Kn_DataMemory._Config.WebAddress != "")
            {
                System.Diagnostics.Process.Start(Kn_DataMemory._Config.WebAddress);
            }
        }

        private void Kn_About_Load(object sender, EventArgs e)
        {
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                this._Resource = new ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                this._Resource = new ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }

            // If either oem image is missing or unreadable, the failure is swallowed and the
            // designer's embedded images stay.
            try
            {
                this.pb_Main.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\oem\\about.jpg");
                this.pb_Other.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\oem\\about1.jpg");
            }
            catch
            {
            }
            
            this.lb_Caption.Text = Kn_DataMemory._Config.WebCaption;
            this.lb_Version.Text = this._Resource.GetString("Kn_Version") + Kn_DataMemory._Config.DBVersion;

            this.lk_NetLink.Text = Kn_DataMemory._Config.WebAddress;

            // The caption is AutoSize, so its width follows the configured text; the link is
            // placed right after it, e.g. X=12 and width 137 give X=149.
            this.lk_NetLink.Location = new Point(this.lb_Caption.Location.X + this.lb_Caption.Width, this.lb_Caption.Location.Y);
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\oem\\config.ico");
            }
            catch
            {
            }
        }
    }
}
