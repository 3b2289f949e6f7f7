using System;
using System.Windows.Forms;

namespace Q1
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The open dialogs, at most one of each; null while closed. CloseChild clears them.
        /// </summary>
        private FormFunction formFunction = null;
        private FormKey formKey = null;
        private FormChannelEdit formChannelEdit = null;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Texts of the main window in the current language; the checked item shows the language.
        /// </summary>
        public void LoadLanguage()
        {
            if (ShareData.English)
            {
                this.Text = "Programming Software";
                mnuEdit.Text = "&Edit";
                mnuFunction.Text = "&Function Setup";
                mnuKey.Text = "&Key Setting";
                mnuChannelEdit.Text = "&Channel Edit";
                mnuSetting.Text = "&Setting";
                mnuLanguage.Text = "&Language";
            }
            else
            {
                this.Text = "编程软件";
                mnuEdit.Text = "编辑(&E)";
                mnuFunction.Text = "功能设定(&F)";
                mnuKey.Text = "键设定(&K)";
                mnuChannelEdit.Text = "信道编辑(&C)";
                mnuSetting.Text = "设置(&S)";
                mnuLanguage.Text = "语言(&L)";
            }
            mnuEnglish.Checked = ShareData.English;
            mnuChinese.Checked = !ShareData.English;
        }

        /// <summary>
        /// Called by a dialog when it closes: 1 Function Setup, 2 Key Setting, 3 Channel Edit. The
        /// next click on its menu item then opens a new one.
        /// </summary>
        public void CloseChild(int index)
        {
            if (index == 1)
                formFunction = null;
            else if (index == 2)
                formKey = null;
            else if (index == 3)
                formChannelEdit = null;
        }

        /// <summary>
        /// Every open dialog retexts its lists and reselects them from ShareData.DataList.
        /// </summary>
        private void LoadChildren()
        {
            if (formFunction != null)
                formFunction.LoadLanguage();
            if (formKey != null)
                formKey.LoadLanguage();
            if (formChannelEdit != null)
                formChannelEdit.LoadLanguage();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        private void mnuFunction_Click(object sender, EventArgs e)
        {
            if (formFunction == null)
            {
                formFunction = new FormFunction();
                formFunction.MdiParent = this;
                formFunction.Show();
            }
            else
                formFunction.Activate();
        }

        private void mnuKey_Click(object sender, EventArgs e)
        {
            if (formKey == null)
            {
                formKey = new FormKey();
                formKey.MdiParent = this;
                formKey.Show();
            }
            else
                formKey.Activate();
        }

        private void mnuChannelEdit_Click(object sender, EventArgs e)
        {
            if (formChannelEdit == null)
            {
                formChannelEdit = new FormChannelEdit();
                formChannelEdit.MdiParent = this;
                // At its default of -1 the dialog would read bytes 0-15 as a channel and wipe them.
                formChannelEdit.CurrentChannel = 0;
                formChannelEdit.Show();
            }
            else
                formChannelEdit.Activate();
        }

        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            ShareData.English = true;
            LoadLanguage();
            LoadChildren();
        }

        private void mnuChinese_Click(object sender, EventArgs e)
        {
            ShareData.English = false;
            LoadLanguage();
            LoadChildren();
        }
    }
}
