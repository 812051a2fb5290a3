namespace LorsaTra.UserControls
{
    partial class CusParser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panMain = new System.Windows.Forms.Panel();
            this.lbcUsable = new DevExpress.XtraEditors.ListBoxControl();
            this.btn0 = new DevExpress.XtraEditors.SimpleButton();
            this.btnd = new DevExpress.XtraEditors.SimpleButton();
            this.btnjia = new DevExpress.XtraEditors.SimpleButton();
            this.btnabs = new DevExpress.XtraEditors.SimpleButton();
            this.btn3ckg = new DevExpress.XtraEditors.SimpleButton();
            this.btn1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnj = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btn3cf = new DevExpress.XtraEditors.SimpleButton();
            this.btnzdkg = new DevExpress.XtraEditors.SimpleButton();
            this.btn4 = new DevExpress.XtraEditors.SimpleButton();
            this.btn5 = new DevExpress.XtraEditors.SimpleButton();
            this.btn6 = new DevExpress.XtraEditors.SimpleButton();
            this.btnx = new DevExpress.XtraEditors.SimpleButton();
            this.btnzdpf = new DevExpress.XtraEditors.SimpleButton();
            this.btnjx = new DevExpress.XtraEditors.SimpleButton();
            this.btn7 = new DevExpress.XtraEditors.SimpleButton();
            this.btn8 = new DevExpress.XtraEditors.SimpleButton();
            this.btn9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnChu = new DevExpress.XtraEditors.SimpleButton();
            this.btnbqy = new DevExpress.XtraEditors.SimpleButton();
            this.btnpf = new DevExpress.XtraEditors.SimpleButton();
            this.btnR = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnCE = new DevExpress.XtraEditors.SimpleButton();
            this.btnC = new DevExpress.XtraEditors.SimpleButton();
            this.btnAS = new DevExpress.XtraEditors.SimpleButton();
            this.btnkg = new DevExpress.XtraEditors.SimpleButton();
            this.btnL = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.lblFormula = new DevExpress.XtraEditors.LabelControl();
            this.panMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbcUsable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMain
            // 
            this.panMain.BackColor = System.Drawing.Color.Transparent;
            this.panMain.Controls.Add(this.lbcUsable);
            this.panMain.Controls.Add(this.btn0);
            this.panMain.Controls.Add(this.btnd);
            this.panMain.Controls.Add(this.btnjia);
            this.panMain.Controls.Add(this.btnabs);
            this.panMain.Controls.Add(this.btn3ckg);
            this.panMain.Controls.Add(this.btn1);
            this.panMain.Controls.Add(this.btn2);
            this.panMain.Controls.Add(this.btn3);
            this.panMain.Controls.Add(this.btnj);
            this.panMain.Controls.Add(this.btnOk);
            this.panMain.Controls.Add(this.btn3cf);
            this.panMain.Controls.Add(this.btnzdkg);
            this.panMain.Controls.Add(this.btn4);
            this.panMain.Controls.Add(this.btn5);
            this.panMain.Controls.Add(this.btn6);
            this.panMain.Controls.Add(this.btnx);
            this.panMain.Controls.Add(this.btnzdpf);
            this.panMain.Controls.Add(this.btnjx);
            this.panMain.Controls.Add(this.btn7);
            this.panMain.Controls.Add(this.btn8);
            this.panMain.Controls.Add(this.btn9);
            this.panMain.Controls.Add(this.btnChu);
            this.panMain.Controls.Add(this.btnbqy);
            this.panMain.Controls.Add(this.btnpf);
            this.panMain.Controls.Add(this.btnR);
            this.panMain.Controls.Add(this.btnBack);
            this.panMain.Controls.Add(this.btnCE);
            this.panMain.Controls.Add(this.btnC);
            this.panMain.Controls.Add(this.btnAS);
            this.panMain.Controls.Add(this.btnkg);
            this.panMain.Controls.Add(this.btnL);
            this.panMain.Controls.Add(this.panelControl1);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(482, 300);
            this.panMain.TabIndex = 0;
            // 
            // lbcUsable
            // 
            this.lbcUsable.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbcUsable.Appearance.Options.UseFont = true;
            this.lbcUsable.Location = new System.Drawing.Point(12, 89);
            this.lbcUsable.Name = "lbcUsable";
            this.lbcUsable.Size = new System.Drawing.Size(143, 197);
            this.lbcUsable.TabIndex = 35;
            this.lbcUsable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbcUsable_MouseDoubleClick);
            // 
            // btn0
            // 
            this.btn0.Location = new System.Drawing.Point(251, 257);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(84, 29);
            this.btn0.TabIndex = 33;
            this.btn0.Text = "0";
            this.btn0.Click += new System.EventHandler(this.btn0_Click);
            // 
            // btnd
            // 
            this.btnd.Location = new System.Drawing.Point(341, 257);
            this.btnd.Name = "btnd";
            this.btnd.Size = new System.Drawing.Size(39, 29);
            this.btnd.TabIndex = 31;
            this.btnd.Text = ".";
            this.btnd.Click += new System.EventHandler(this.btnd_Click);
            // 
            // btnjia
            // 
            this.btnjia.Location = new System.Drawing.Point(386, 257);
            this.btnjia.Name = "btnjia";
            this.btnjia.Size = new System.Drawing.Size(39, 29);
            this.btnjia.TabIndex = 30;
            this.btnjia.Text = "+";
            this.btnjia.Click += new System.EventHandler(this.btnjia_Click);
            // 
            // btnabs
            // 
            this.btnabs.Location = new System.Drawing.Point(161, 257);
            this.btnabs.Name = "btnabs";
            this.btnabs.Size = new System.Drawing.Size(84, 29);
            this.btnabs.TabIndex = 29;
            this.btnabs.Text = "Abs";
            this.btnabs.Click += new System.EventHandler(this.btnabs_Click);
            // 
            // btn3ckg
            // 
            this.btn3ckg.Location = new System.Drawing.Point(206, 215);
            this.btn3ckg.Name = "btn3ckg";
            this.btn3ckg.Size = new System.Drawing.Size(39, 29);
            this.btn3ckg.TabIndex = 28;
            this.btn3ckg.Text = "3√x";
            this.btn3ckg.Click += new System.EventHandler(this.btn3ckg_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(251, 215);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(39, 29);
            this.btn1.TabIndex = 27;
            this.btn1.Text = "1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(296, 215);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(39, 29);
            this.btn2.TabIndex = 26;
            this.btn2.Text = "2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(341, 215);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(39, 29);
            this.btn3.TabIndex = 25;
            this.btn3.Text = "3";
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btnj
            // 
            this.btnj.Location = new System.Drawing.Point(386, 215);
            this.btnj.Name = "btnj";
            this.btnj.Size = new System.Drawing.Size(39, 29);
            this.btnj.TabIndex = 24;
            this.btnj.Text = "-";
            this.btnj.Click += new System.EventHandler(this.btnj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(433, 215);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(39, 71);
            this.btnOk.TabIndex = 23;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btn3cf
            // 
            this.btn3cf.Location = new System.Drawing.Point(161, 215);
            this.btn3cf.Name = "btn3cf";
            this.btn3cf.Size = new System.Drawing.Size(39, 29);
            this.btn3cf.TabIndex = 22;
            this.btn3cf.Text = "x³";
            this.btn3cf.Click += new System.EventHandler(this.btn3cf_Click);
            // 
            // btnzdkg
            // 
            this.btnzdkg.Location = new System.Drawing.Point(206, 173);
            this.btnzdkg.Name = "btnzdkg";
            this.btnzdkg.Size = new System.Drawing.Size(39, 29);
            this.btnzdkg.TabIndex = 21;
            this.btnzdkg.Text = "y√x";
            this.btnzdkg.Click += new System.EventHandler(this.btnzdkg_Click);
            // 
            // btn4
            // 
            this.btn4.Location = new System.Drawing.Point(251, 173);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(39, 29);
            this.btn4.TabIndex = 20;
            this.btn4.Text = "4";
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            // 
            // btn5
            // 
            this.btn5.Location = new System.Drawing.Point(296, 173);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(39, 29);
            this.btn5.TabIndex = 19;
            this.btn5.Text = "5";
            this.btn5.Click += new System.EventHandler(this.btn5_Click);
            // 
            // btn6
            // 
            this.btn6.Location = new System.Drawing.Point(341, 173);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(39, 29);
            this.btn6.TabIndex = 18;
            this.btn6.Text = "6";
            this.btn6.Click += new System.EventHandler(this.btn6_Click);
            // 
            // btnx
            // 
            this.btnx.Location = new System.Drawing.Point(386, 173);
            this.btnx.Name = "btnx";
            this.btnx.Size = new System.Drawing.Size(39, 29);
            this.btnx.TabIndex = 17;
            this.btnx.Text = "*";
            this.btnx.Click += new System.EventHandler(this.btnx_Click);
            // 
            // btnzdpf
            // 
            this.btnzdpf.Location = new System.Drawing.Point(161, 173);
            this.btnzdpf.Name = "btnzdpf";
            this.btnzdpf.Size = new System.Drawing.Size(39, 29);
            this.btnzdpf.TabIndex = 15;
            this.btnzdpf.Text = "xⁿ";
            this.btnzdpf.Click += new System.EventHandler(this.btnzdpf_Click);
            // 
            // btnjx
            // 
            this.btnjx.Location = new System.Drawing.Point(206, 131);
            this.btnjx.Name = "btnjx";
            this.btnjx.Size = new System.Drawing.Size(39, 29);
            this.btnjx.TabIndex = 14;
            this.btnjx.Text = "n!";
            this.btnjx.Click += new System.EventHandler(this.btnjx_Click);
            // 
            // btn7
            // 
            this.btn7.Location = new System.Drawing.Point(251, 131);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(39, 29);
            this.btn7.TabIndex = 13;
            this.btn7.Text = "7";
            this.btn7.Click += new System.EventHandler(this.btn7_Click);
            // 
            // btn8
            // 
            this.btn8.Location = new System.Drawing.Point(296, 131);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(39, 29);
            this.btn8.TabIndex = 12;
            this.btn8.Text = "8";
            this.btn8.Click += new System.EventHandler(this.btn8_Click);
            // 
            // btn9
            // 
            this.btn9.Location = new System.Drawing.Point(341, 131);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(39, 29);
            this.btn9.TabIndex = 11;
            this.btn9.Text = "9";
            this.btn9.Click += new System.EventHandler(this.btn9_Click);
            // 
            // btnChu
            // 
            this.btnChu.Location = new System.Drawing.Point(386, 131);
            this.btnChu.Name = "btnChu";
            this.btnChu.Size = new System.Drawing.Size(39, 29);
            this.btnChu.TabIndex = 10;
            this.btnChu.Text = "/";
            this.btnChu.Click += new System.EventHandler(this.btnChu_Click);
            // 
            // btnbqy
            // 
            this.btnbqy.Location = new System.Drawing.Point(206, 257);
            this.btnbqy.Name = "btnbqy";
            this.btnbqy.Size = new System.Drawing.Size(39, 29);
            this.btnbqy.TabIndex = 9;
            this.btnbqy.Text = "mod";
            this.btnbqy.Visible = false;
            this.btnbqy.Click += new System.EventHandler(this.btnbfh_Click);
            // 
            // btnpf
            // 
            this.btnpf.Location = new System.Drawing.Point(161, 131);
            this.btnpf.Name = "btnpf";
            this.btnpf.Size = new System.Drawing.Size(39, 29);
            this.btnpf.TabIndex = 8;
            this.btnpf.Text = "x²";
            this.btnpf.Click += new System.EventHandler(this.btnpf_Click);
            // 
            // btnR
            // 
            this.btnR.Location = new System.Drawing.Point(206, 89);
            this.btnR.Name = "btnR";
            this.btnR.Size = new System.Drawing.Size(39, 29);
            this.btnR.TabIndex = 7;
            this.btnR.Text = ")";
            this.btnR.Click += new System.EventHandler(this.btnR_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(251, 89);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(84, 29);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "←";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCE
            // 
            this.btnCE.Location = new System.Drawing.Point(341, 89);
            this.btnCE.Name = "btnCE";
            this.btnCE.Size = new System.Drawing.Size(39, 29);
            this.btnCE.TabIndex = 5;
            this.btnCE.Text = "CE";
            this.btnCE.Click += new System.EventHandler(this.btnCE_Click);
            // 
            // btnC
            // 
            this.btnC.Location = new System.Drawing.Point(386, 89);
            this.btnC.Name = "btnC";
            this.btnC.Size = new System.Drawing.Size(84, 29);
            this.btnC.TabIndex = 4;
            this.btnC.Text = "C";
            this.btnC.Click += new System.EventHandler(this.btnC_Click);
            // 
            // btnAS
            // 
            this.btnAS.Location = new System.Drawing.Point(431, 173);
            this.btnAS.Name = "btnAS";
            this.btnAS.Size = new System.Drawing.Size(39, 29);
            this.btnAS.TabIndex = 3;
            this.btnAS.Text = "±";
            this.btnAS.Click += new System.EventHandler(this.btnAS_Click);
            // 
            // btnkg
            // 
            this.btnkg.Location = new System.Drawing.Point(431, 131);
            this.btnkg.Name = "btnkg";
            this.btnkg.Size = new System.Drawing.Size(39, 29);
            this.btnkg.TabIndex = 2;
            this.btnkg.Text = "√";
            this.btnkg.Click += new System.EventHandler(this.btnkg_Click);
            // 
            // btnL
            // 
            this.btnL.Location = new System.Drawing.Point(161, 89);
            this.btnL.Name = "btnL";
            this.btnL.Size = new System.Drawing.Size(39, 29);
            this.btnL.TabIndex = 1;
            this.btnL.Text = "(";
            this.btnL.Click += new System.EventHandler(this.btnL_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblValue);
            this.panelControl1.Controls.Add(this.lblFormula);
            this.panelControl1.Location = new System.Drawing.Point(10, 10);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(462, 63);
            this.panelControl1.TabIndex = 0;
            // 
            // lblValue
            // 
            this.lblValue.AllowHtmlString = true;
            this.lblValue.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValue.AutoEllipsis = true;
            this.lblValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblValue.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblValue.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lblValue.Location = new System.Drawing.Point(2, 30);
            this.lblValue.LookAndFeel.SkinName = "Office 2010 Blue";
            this.lblValue.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblValue.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(458, 30);
            this.lblValue.TabIndex = 1;
            // 
            // lblFormula
            // 
            this.lblFormula.AllowHtmlString = true;
            this.lblFormula.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblFormula.Appearance.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblFormula.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFormula.AutoEllipsis = true;
            this.lblFormula.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormula.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblFormula.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lblFormula.LineVisible = true;
            this.lblFormula.Location = new System.Drawing.Point(2, 2);
            this.lblFormula.LookAndFeel.SkinName = "Office 2010 Blue";
            this.lblFormula.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblFormula.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblFormula.LookAndFeel.UseWindowsXPTheme = true;
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(458, 28);
            this.lblFormula.TabIndex = 0;
            // 
            // CusParser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panMain);
            this.Name = "parser";
            this.Size = new System.Drawing.Size(482, 300);
            this.panMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbcUsable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panMain;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblFormula;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraEditors.SimpleButton btnL;
        private DevExpress.XtraEditors.SimpleButton btnR;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnCE;
        private DevExpress.XtraEditors.SimpleButton btnC;
        private DevExpress.XtraEditors.SimpleButton btnAS;
        private DevExpress.XtraEditors.SimpleButton btnkg;
        private DevExpress.XtraEditors.SimpleButton btnjx;
        private DevExpress.XtraEditors.SimpleButton btn7;
        private DevExpress.XtraEditors.SimpleButton btn8;
        private DevExpress.XtraEditors.SimpleButton btn9;
        private DevExpress.XtraEditors.SimpleButton btnChu;
        private DevExpress.XtraEditors.SimpleButton btnbqy;
        private DevExpress.XtraEditors.SimpleButton btnpf;
        private DevExpress.XtraEditors.SimpleButton btnzdkg;
        private DevExpress.XtraEditors.SimpleButton btn4;
        private DevExpress.XtraEditors.SimpleButton btn5;
        private DevExpress.XtraEditors.SimpleButton btn6;
        private DevExpress.XtraEditors.SimpleButton btnx;
        private DevExpress.XtraEditors.SimpleButton btnzdpf;
        private DevExpress.XtraEditors.SimpleButton btn3ckg;
        private DevExpress.XtraEditors.SimpleButton btn1;
        private DevExpress.XtraEditors.SimpleButton btn2;
        private DevExpress.XtraEditors.SimpleButton btn3;
        private DevExpress.XtraEditors.SimpleButton btnj;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btn3cf;
        private DevExpress.XtraEditors.SimpleButton btn0;
        private DevExpress.XtraEditors.SimpleButton btnd;
        private DevExpress.XtraEditors.SimpleButton btnjia;
        private DevExpress.XtraEditors.SimpleButton btnabs;
        private DevExpress.XtraEditors.ListBoxControl lbcUsable;
    }
}
