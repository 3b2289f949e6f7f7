using System;
using System.Threading;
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
        /// <summary>
        /// The last transfer started, whether it reads, and the password it opens the radio with.
        /// </summary>
        private ProgramThread programThread = null;
        private bool programRead = false;
        private string radioPassword = "";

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
                mnuProgram.Text = "&Program";
                mnuRead.Text = "&Read from Radio";
                mnuWrite.Text = "&Write to Radio";
                mnuEdit.Text = "&Edit";
                mnuFunction.Text = "&Function Setup";
                mnuKey.Text = "&Key Setting";
                mnuChannelEdit.Text = "&Channel Edit";
                mnuSetting.Text = "&Setting";
                mnuLanguage.Text = "&Language";
                mnuPassword.Text = "&Password...";
                lblPort.Text = "Port";
            }
            else
            {
                this.Text = "编程软件";
                mnuProgram.Text = "编程(&P)";
                mnuRead.Text = "读频(&R)";
                mnuWrite.Text = "写频(&W)";
                mnuEdit.Text = "编辑(&E)";
                mnuFunction.Text = "功能设定(&F)";
                mnuKey.Text = "键设定(&K)";
                mnuChannelEdit.Text = "信道编辑(&C)";
                mnuSetting.Text = "设置(&S)";
                mnuLanguage.Text = "语言(&L)";
                mnuPassword.Text = "密码(&P)...";
                lblPort.Text = "串口";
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
            cmbPort.Text = ShareData.CommPort;
            LoadLanguage();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running transfer no longer reports to this window, and is asked to stop.
            if (programThread != null && !programThread.ProgramStop)
            {
                programThread.OnInfoEvent -= new ProgramThread.InfoEventHandler(programThread_OnInfoEvent);
                programThread.OnProgressEvent -= new ProgramThread.ProgressEventHandler(programThread_OnProgressEvent);
                programThread.StopThread();
            }
        }

        private void cmbPort_TextChanged(object sender, EventArgs e)
        {
            ShareData.CommPort = cmbPort.Text;
        }

        private void mnuPassword_Click(object sender, EventArgs e)
        {
            FormPassword formPassword = new FormPassword();
            formPassword.Password = radioPassword;
            if (formPassword.ShowDialog(this) == DialogResult.OK)
                radioPassword = formPassword.Password;
            formPassword.Dispose();
        }

        private void mnuRead_Click(object sender, EventArgs e)
        {
            StartProgram(true);
        }

        private void mnuWrite_Click(object sender, EventArgs e)
        {
            StartProgram(false);
        }

        /// <summary>
        /// Reads the image from the radio or writes it back on a background thread. Ignored while
        /// a transfer runs.
        /// </summary>
        private void StartProgram(bool read)
        {
            if (programThread != null && !programThread.ProgramStop)
                return;
            programRead = read;
            prgProgram.Value = 0;
            programThread = new ProgramThread(this, radioPassword);
            programThread.OnInfoEvent += new ProgramThread.InfoEventHandler(programThread_OnInfoEvent);
            programThread.OnProgressEvent += new ProgramThread.ProgressEventHandler(programThread_OnProgressEvent);
            Thread thread;
            if (read)
                thread = new Thread(new ThreadStart(programThread.ProgramReadThread));
            else
                thread = new Thread(new ThreadStart(programThread.ProgramWriteThread));
            thread.IsBackground = true;
            thread.Start();
        }

        // Both events come on the transfer's thread or the port's: Invoke runs them on this
        // window's thread, and a question holds the transfer until it is answered.
        private void programThread_OnInfoEvent(object sender, InfoEventArgs e)
        {
            this.Invoke(new ProgramThread.InfoEventHandler(ShowProgramInfo), sender, e);
        }

        private void programThread_OnProgressEvent(object sender, ProgressEventArgs e)
        {
            this.Invoke(new ProgramThread.ProgressEventHandler(ShowProgress), sender, e);
        }

        private void ShowProgress(object sender, ProgressEventArgs e)
        {
            prgProgram.Value = e.Progress;
        }

        /// <summary>
        /// Type 1 error and 3 failure are shown; type 2 asks, and No stops the transfer; type 4
        /// reports success, and after a read every open dialog shows the new image.
        /// </summary>
        private void ShowProgramInfo(object sender, InfoEventArgs e)
        {
            string caption = ShareData.English ? "System prompts" : "系统提示";
            if (e.InfoType == 2)
            {
                if (MessageBox.Show(this, e.Info, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    ((ProgramThread)sender).StopThread();
            }
            else if (e.InfoType == 4)
            {
                string info;
                if (programRead)
                {
                    LoadChildren();
                    info = ShareData.English ? "Read complete!" : "读频完成！";
                }
                else
                    info = ShareData.English ? "Write complete!" : "写频完成！";
                MessageBox.Show(this, info, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(this, e.Info, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
