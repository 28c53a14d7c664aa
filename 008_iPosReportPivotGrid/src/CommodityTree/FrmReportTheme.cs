/*
 * Lets the user pick a report skin from a fixed list; Load preselects the value stored in the ini
 * key ReportThemeSet/UserLookAndFeelSkinName, and Save writes the choice back and applies it to
 * UserLookAndFeel.Default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IPOS_Common;
using DevExpress.LookAndFeel;

namespace iPosReportPivotGrid.CommodityTree
{
    /// <summary>
    /// 主题设置：选择报表皮肤，写入 ini（ReportThemeSet/UserLookAndFeelSkinName），各报表窗体打开时读取
    /// </summary>
    public class FrmReportTheme : BaseForm
    {
        private static readonly string[] SkinNames = { "DevExpress Style", "Office 2010 Blue", "Office 2010 Silver", "Office 2010 Black", "Office 2007 Blue", "Caramel", "Money Twins", "Lilian", "Black", "Blue", "Seven" };
        private ComboBox cbSkin;
        private Button btnSave;

        public FrmReportTheme()
        {
            InitializeComponent();
        }

        private void FrmReportTheme_Load(object sender, EventArgs e)
        {
            cbSkin.Items.AddRange(SkinNames);
            // A stored name not in SkinNames leaves nothing selected.
            cbSkin.SelectedItem = Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing selected means nothing is written or applied.
            if (cbSkin.SelectedItem == null)
                return;
            Common_IniHelper.Write("ReportThemeSet", "UserLookAndFeelSkinName", cbSkin.SelectedItem.ToString());
            UserLookAndFeel.Default.SkinName = cbSkin.SelectedItem.ToString();
            MessageBox.Show("主题设置已保存，重新打开报表后生效。", "提示");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label label = new Label();
            label.Text = "报表主题：";
            label.Location = new Point(20, 23);
            label.Size = new Size(70, 20);
            this.cbSkin = new ComboBox();
            this.cbSkin.Name = "cbSkin";
            this.cbSkin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSkin.Location = new Point(90, 20);
            this.cbSkin.Size = new Size(180, 21);
            this.btnSave = new Button();
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(90, 60);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(label);
            this.Controls.Add(this.cbSkin);
            this.Controls.Add(this.btnSave);
            this.ClientSize = new Size(300, 100);
            this.Name = "FrmReportTheme";
            this.Text = "主题设置";
            this.Load += new EventHandler(this.FrmReportTheme_Load);
            this.ResumeLayout(false);
        }
    }
}
