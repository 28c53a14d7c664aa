/*
 * Dialog for the system database connection: on load it reads the named system data source through
 * SystemDataSourceResolver and splits its '|'-separated ParameterItem into server, port, database,
 * user and password boxes, decrypting the password. On save it packs the trimmed values, the
 * remembered ConnectionID and a fixed provider name into a DataBaseConnectionInformation, encrypts
 * the password and saves it, then clears DataAccessFactory's cached database list. Closing goes
 * through DialogResult, so it is meant to be shown modally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IPOS_Common;
using AlsaRix.Data.Interface;
using AlsaRix.Data.DataAccessFactory;

namespace iPosReportPivotGrid.CommodityTree
{
    /// <summary>
    /// 数据库参数设置：读取并保存 SystemDataSource.xml 中的系统数据源（IPOS_Client）
    /// </summary>
    public class FrmDBParameterSet : BaseForm
    {
        private const string DLLName = "AlsaRix.Data.Connection.MYSQL";
        private TextBox txtServer;
        private TextBox txtPort;
        private TextBox txtDataBase;
        private TextBox txtUser;
        private TextBox txtPassWord;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Keeps "1" when the data source has no ParameterItem, because Load then returns before
        /// reading ConnectionID.
        /// </summary>
        private string connectionID = "1";

        public FrmDBParameterSet()
        {
            InitializeComponent();
        }

        private void FrmDBParameterSet_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> systemDB = new SystemDataSourceResolver().GetSystemDBFromXmlByName(DataAccessFactory.SystemConnectionName);
            if (systemDB == null || !systemDB.ContainsKey("ParameterItem"))
                return;
            connectionID = systemDB["ConnectionID"];
            // Missing trailing parts leave their boxes empty; e.g. a three-part value fills
            // server, port and database and leaves user and password blank.
            string[] items = systemDB["ParameterItem"].Split('|');
            txtServer.Text = items[0];
            txtPort.Text = items.Length > 1 ? items[1] : "";
            txtDataBase.Text = items.Length > 2 ? items[2] : "";
            txtUser.Text = items.Length > 3 ? items[3] : "";
            // An empty fifth part skips decryption, so a blank stored password shows as blank
            // rather than being passed to DecryptString.
            txtPassWord.Text = items.Length > 4 && items[4] != "" ? TFormatConnectionString.DecryptString(items[4]) : "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataBaseConnectionInformation dbci = new DataBaseConnectionInformation();
            dbci.ConnectionID = connectionID;
            dbci.Name = DataAccessFactory.SystemConnectionName;
            dbci.CB_DLLName = DLLName;
            // All fields but the password are trimmed; the password is encrypted exactly as typed.
            dbci.TB_Server = txtServer.Text.Trim();
            dbci.TB_Port = txtPort.Text.Trim();
            dbci.TB_DBName = txtDataBase.Text.Trim();
            dbci.TB_UserName = txtUser.Text.Trim();
            dbci.TB_Password = ComputerParameter.EncryptString(txtPassWord.Text);
            new SystemDataSourceResolver().Save(dbci);
            //下次登录时重新读取配置文件
            DataAccessFactory.Instance.ClearDataBaseList();
            // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Places a label and a text box on one row at the given top; the label is 3 px lower to
        /// line up with the box text, and only the box is returned.
        /// </summary>
        private TextBox AddField(string caption, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(20, top + 3);
            label.Size = new Size(80, 20);
            TextBox textBox = new TextBox();
            textBox.Location = new Point(100, top);
            textBox.Size = new Size(200, 21);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Rows are 30 px apart from top 20; Enter triggers Save and Esc triggers Cancel through
        /// AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtServer = AddField("服务器：", 20);
            this.txtServer.Name = "txtServer";
            this.txtPort = AddField("端口：", 50);
            this.txtPort.Name = "txtPort";
            this.txtDataBase = AddField("数据库：", 80);
            this.txtDataBase.Name = "txtDataBase";
            this.txtUser = AddField("用户名：", 110);
            this.txtUser.Name = "txtUser";
            this.txtPassWord = AddField("密码：", 140);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.UseSystemPasswordChar = true;
            this.btnSave = new Button();
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(100, 180);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel = new Button();
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(200, 180);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(330, 225);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmDBParameterSet";
            this.Text = "数据库参数设置";
            this.Load += new EventHandler(this.FrmDBParameterSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
