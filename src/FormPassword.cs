using System;
using System.Windows.Forms;

namespace Q1
{
    /// <summary>
    /// The radio's password, which the main window hands to each transfer, and a new password
    /// that the next write stores in the radio (empty clears it).
    /// </summary>
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The password the radio is opened with.
        /// </summary>
        public string Password
        {
            get
            {
                return txtPassword.Text;
            }
            set
            {
                txtPassword.Text = value;
            }
        }

        public void LoadLanguage()
        {
            if (ShareData.English)
            {
                this.Text = "Password";
                lblPassword.Text = "Radio Password";
                chkNewPassword.Text = "Write New Password";
                btnOK.Text = "&OK";
                btnCancel.Text = "&Cancel";
            }
            else
            {
                this.Text = "密码";
                lblPassword.Text = "机器密码";
                chkNewPassword.Text = "写入新密码";
                btnOK.Text = "确定(&O)";
                btnCancel.Text = "取消(&C)";
            }
        }

        private void FormPassword_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            chkNewPassword.Checked = ShareData.WriteAdminPassword;
            txtNewPassword.Text = ShareData.NewAdminPassword;
        }

        private void chkNewPassword_CheckedChanged(object sender, EventArgs e)
        {
            txtNewPassword.Enabled = chkNewPassword.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ShareData.WriteAdminPassword = chkNewPassword.Checked;
            ShareData.NewAdminPassword = txtNewPassword.Text;
        }
    }
}
