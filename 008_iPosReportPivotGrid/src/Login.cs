/*
 * Login dialog. The user enters a shop code, an account code and a password, Enter moves focus
 * through the fields, and the last Enter submits. Submitting checks that all three fields are
 * filled, then asks the business rule to verify the login. On success the returned record goes
 * into UserInfo and DialogResult becomes OK. A settings button opens FrmDBParameterSet modally,
 * and the close button exits the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iPosReportPivotGrid.CommodityTree;

namespace iPosReportPivotGrid
{
    public class Login : BaseForm
    {
        private TextBox txtAccountDM;
        private Button btnClose;
        private TextBox txtPassWord;
        private Button btnLogin;
        private TextBox txtShopDM;
        private Button btnSet;
        private Panel PanLowTop;
        private Panel panel1;
        private Panel PanMidM;
        private System.ComponentModel.IContainer components = null;

        public Login()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Exit is requested first; Close and Dispose then take down this form as well.
            Application.Exit();
            Close();
            this.Dispose();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            FrmDBParameterSet frmDBPSet = new FrmDBParameterSet();
            frmDBPSet.ShowDialog();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string userCode = this.txtAccountDM.Text.Trim();
            string passWord = this.txtPassWord.Text.Trim();
            string shopDM = this.txtShopDM.Text.Trim();
            string errorInfo = "";
            // Inputs are trimmed, so space-only entries count as empty. All three checks run, so
            // one message lists every empty field.
            if (string.IsNullOrEmpty(shopDM))
                errorInfo = "店铺代码不可为空！\n";
            if (string.IsNullOrEmpty(userCode))
                errorInfo += "用户名不可为空！\n";
            if (string.IsNullOrEmpty(passWord))
                errorInfo += "密码不可为空！\n";
            if (!string.IsNullOrEmpty(errorInfo))
            {
                MessageBox.Show(errorInfo, "提示");
            }
            else
            {
                String ErrInfo = "";
                // Failure is reported through the ErrInfo ref string: any non-empty text is shown,
                // and the returned record is not kept.
                var dr = IPOS_Business.Bus_Rule_UsersRule.UesrLoginCheck(ref ErrInfo, userCode, passWord, shopDM);
                if (!string.IsNullOrEmpty(ErrInfo))
                {
                    MessageBox.Show(ErrInfo);
                    return;
                }
                UserInfo = dr;
                // When the form was opened with ShowDialog, setting DialogResult closes it and
                // hands OK back to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void Login_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)
            {
            }
        }

        private void txtShopDM_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                // Key 13 is Enter; here it moves focus to the next field instead of submitting.
                txtAccountDM.Select();
            }
        }

        private void txtAccountDM_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                txtPassWord.Select();
            }
        }

        private void txtPassWord_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                // Enter in the password box submits the same way as the login button; the key
                // event args are passed along but not read.
                this.btnLogin_Click( sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtAccountDM = new TextBox();
            this.btnClose = new Button();
            this.txtPassWord = new TextBox();
            this.btnLogin = new Button();
            this.txtShopDM = new TextBox();
            this.btnSet = new Button();
            this.PanLowTop = new Panel();
            this.panel1 = new Panel();
            this.PanMidM = new Panel();
            this.PanMidM.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAccountDM
            // 
            this.txtAccountDM.Location = new Point(269, 230);
            this.txtAccountDM.Name = "txtAccountDM";
            this.txtAccountDM.Size = new Size(202, 21);
            this.txtAccountDM.TabIndex = 2;
            this.txtAccountDM.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtAccountDM_PreviewKeyDown);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = Properties.Resources.ipos_login_101;
            this.btnClose.Location = new Point(404, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(98, 33);
            this.btnClose.TabIndex = 6;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new Point(269, 263);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Size = new Size(202, 21);
            this.txtPassWord.TabIndex = 3;
            this.txtPassWord.UseSystemPasswordChar = true;
            this.txtPassWord.WordWrap = false;
            this.txtPassWord.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtPassWord_PreviewKeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImage = Properties.Resources.ipos_login_081;
            this.btnLogin.Location = new Point(324, 298);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(75, 33);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // txtShopDM
            // 
            this.txtShopDM.Location = new Point(269, 197);
            this.txtShopDM.Name = "txtShopDM";
            this.txtShopDM.Size = new Size(202, 21);
            this.txtShopDM.TabIndex = 1;
            this.txtShopDM.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtShopDM_PreviewKeyDown);
            // 
            // btnSet
            // 
            this.btnSet.BackgroundImage = Properties.Resources.parameterSet1;
            this.btnSet.Location = new Point(244, 298);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(75, 33);
            this.btnSet.TabIndex = 4;
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // PanLowTop
            // 
            this.PanLowTop.BackColor = Color.Transparent;
            this.PanLowTop.BackgroundImage = Properties.Resources.IPOS_TOP_BG3;
            this.PanLowTop.Dock = DockStyle.Top;
            this.PanLowTop.Location = new Point(0, 0);
            this.PanLowTop.Name = "PanLowTop";
            this.PanLowTop.Size = new Size(892, 65);
            this.PanLowTop.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = Properties.Resources.IPOS_TOP_BG4;
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(892, 65);
            this.panel1.TabIndex = 8;
            // 
            // PanMidM
            // 
            this.PanMidM.BackColor = SystemColors.Control;
            this.PanMidM.BackgroundImage = Properties.Resources.shop_login_14g;
            this.PanMidM.BackgroundImageLayout = ImageLayout.Center;
            this.PanMidM.Controls.Add(this.panel1);
            this.PanMidM.Controls.Add(this.PanLowTop);
            this.PanMidM.Controls.Add(this.btnSet);
            this.PanMidM.Controls.Add(this.txtShopDM);
            this.PanMidM.Controls.Add(this.btnLogin);
            this.PanMidM.Controls.Add(this.txtPassWord);
            this.PanMidM.Controls.Add(this.btnClose);
            this.PanMidM.Controls.Add(this.txtAccountDM);
            this.PanMidM.Dock = DockStyle.Fill;
            this.PanMidM.Location = new Point(0, 0);
            this.PanMidM.MaximumSize = new Size(892, 472);
            this.PanMidM.MinimumSize = new Size(892, 472);
            this.PanMidM.Name = "PanMidM";
            this.PanMidM.Size = new Size(892, 472);
            this.PanMidM.TabIndex = 11;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(893, 470);
            this.Controls.Add(this.PanMidM);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.Text = "Login";
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Login_PreviewKeyDown);
            this.PanMidM.ResumeLayout(false);
            this.PanMidM.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
