/*
 * Lets the user edit a block of radio function settings held as bytes in the shared
 * ShareData.DataList. Every setting lives at a fixed offset from a base computed as
 * cnMainSetStartH * 256 + cnMainSetStartL. On load, LoadLanguage fills the combo boxes with
 * captions for the current language and then calls LoadConfig, which resets out-of-range bytes to
 * defaults and shows each byte as a selection or check state. After that, each control's change
 * handler writes its new value straight back to the same byte, so there is no separate save step.
 */
using System;
using System.Windows.Forms;

namespace Q1
{
    public partial class FormFunction : Form
    {
        /// <summary>
        /// Only builds the controls. The item lists and selections are filled later by the Load
        /// handler.
        /// </summary>
        public FormFunction()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears and refills every combo box, then sets all captions from ShareData.English. It
        /// reloads the selections from DataList last, because a combo's SelectedIndex can only be
        /// set once its items exist. It can be called again to switch language, and the current
        /// settings are restored from DataList.
        /// </summary>
        public void LoadLanguage()
        {
            int nIndex;
            cmbTOT.Items.Clear();
            cmbTOTWarning.Items.Clear();
            cmbSQ.Items.Clear();
            cmbVoice.Items.Clear();
            cmbVoxLevel.Items.Clear();
            cmbVoxDelay.Items.Clear();
            // Squelch items are just the digits 0 to 9, so the selected index equals the stored
            // level in both languages.
            for (nIndex = 0; nIndex <= 9; nIndex++)
            {
                cmbSQ.Items.Add(nIndex.ToString());
            }
            if (ShareData.English)
            {
                this.Text = "Function Setup";
                lblTOT.Text = "Time Out Timer(TOT)[s]";
                cmbTOT.Items.Add("Off");
                // TOT item n (for n from 1 to 40) shows n * 15 seconds, and item 0 is Off. For
                // example, index 12 shows 180 and index 40 shows 600. The stored byte is the
                // index, not the seconds.
                for (nIndex = 1; nIndex <= 40; nIndex++)
                {
                    cmbTOT.Items.Add((nIndex * 15).ToString());
                }
                lblTOTWarning.Text = "TOT Warning Time[s]";
                cmbTOTWarning.Items.Add("Off");
                // Warning item n shows n seconds for n from 1 to 10, with 0 meaning Off.
                for (nIndex = 1; nIndex <= 10; nIndex++)
                {
                    cmbTOTWarning.Items.Add(nIndex.ToString());
                }
                lblSQ.Text = "Squelch Level";
                lblVoice.Text = "Voice Prompt";
                // Voice prompt indices: 0 is Off, 1 is Chinese, 2 is English. LoadConfig accepts
                // only 0 to 2 here.
                cmbVoice.Items.Add("Off");
                cmbVoice.Items.Add("Chinese");
                cmbVoice.Items.Add("English");
                chkSave.Text = "Battery Save";
                chkScramble.Text = "Scramble Enable";
                gbxVox.Text = "VOX Setting";
                chkVox.Text = "VOX Function";
                lblVoxLevel.Text = "VOX Level";
                lblVoxDelay.Text = "VOX Delay";
                cmbVoxLevel.Items.Add("Off");
                // VOX level index 0 is Off and indices 1 to 9 show their own number.
                for (nIndex = 1; nIndex <= 9; nIndex++)
                {
                    cmbVoxLevel.Items.Add(nIndex.ToString());
                }

                // The six delay items map index i to (i + 1) * 0.5 seconds, so index 0 is 0.5 s
                // and index 5 is 3.0 s. LoadConfig accepts only indices 0 to 5.
                cmbVoxDelay.Items.Add("0.5S");
                cmbVoxDelay.Items.Add("1.0S");
                cmbVoxDelay.Items.Add("1.5S");
                cmbVoxDelay.Items.Add("2.0S");
                cmbVoxDelay.Items.Add("2.5S");
                cmbVoxDelay.Items.Add("3.0S");
                btnCancel.Text = "&Close";
                btnHelp.Text = "&Help";
            }
            else
            {
                this.Text = "功能设定";
                lblTOT.Text = "超时定时器(TOT)[秒]";
                cmbTOT.Items.Add("关");
                // The Chinese branch must add the same number of items in the same order as the
                // English branch. The stored bytes are list indices, so LoadConfig's range checks
                // depend on these counts.
                for (nIndex = 1; nIndex <= 40; nIndex++)
                {
                    cmbTOT.Items.Add((nIndex * 15).ToString());
                }
                lblTOTWarning.Text = "超时定时器预警[秒]";
                cmbTOTWarning.Items.Add("关");
                for (nIndex = 1; nIndex <= 10; nIndex++)
                {
                    cmbTOTWarning.Items.Add(nIndex.ToString());
                }
                lblSQ.Text = "静噪等级";
                lblVoice.Text = "提示音";
                cmbVoice.Items.Add("关");
                cmbVoice.Items.Add("中文");
                cmbVoice.Items.Add("英文");
                chkSave.Text = "省电";
                chkScramble.Text = "扰频激活";
                gbxVox.Text = "声控设置";
                chkVox.Text = "声控功能";
                lblVoxLevel.Text = "声控等级";
                lblVoxDelay.Text = "声控延迟";
                cmbVoxLevel.Items.Add("关");
                for (nIndex = 1; nIndex <= 9; nIndex++)
                {
                    cmbVoxLevel.Items.Add(nIndex.ToString());
                }

                cmbVoxDelay.Items.Add("0.5秒");
                cmbVoxDelay.Items.Add("1.0秒");
                cmbVoxDelay.Items.Add("1.5秒");
                cmbVoxDelay.Items.Add("2.0秒");
                cmbVoxDelay.Items.Add("2.5秒");
                cmbVoxDelay.Items.Add("3.0秒");
                btnCancel.Text = "关闭(&C)";
                btnHelp.Text = "帮助(&H)";
            }
            // This must run after the items are added, or setting SelectedIndex would be out of
            // range.
            LoadConfig();
        }
        /// <summary>
        /// Reads each setting byte and corrects any value outside its control's range. The
        /// correction is written back into DataList and the default is shown. Setting SelectedIndex
        /// or Checked here also raises the change handlers, which store the same value again.
        /// </summary>
        void LoadConfig()
        {
            //TOT
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 32] > 40)
            {
                // A TOT byte above 40 has no matching item, so it is replaced by 12, which shows
                // as 180 s.
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 32] = 12;
                cmbTOT.SelectedIndex = 12;
            }
            else
            {
                cmbTOT.SelectedIndex = ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 32];
            }
            //TOT警告
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 33] > 10)
            {
                // A warning byte above 10 becomes 0, which is Off.
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 33] = 0;
                cmbTOTWarning.SelectedIndex = 0;
            }
            else
            {
                cmbTOTWarning.SelectedIndex = ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 33];
            }
            //静噪
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 36] > 9)
            {
                // A squelch byte above 9 becomes level 3.
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 36] = 3;
                cmbSQ.SelectedIndex = 3;
            }
            else
            {
                cmbSQ.SelectedIndex = ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 36];
            }
            //语音
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 31] > 2)
            {
                // A voice byte above 2 becomes 1, which is the Chinese prompt.
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 31] = 1;
                cmbVoice.SelectedIndex = 1;
            }
            else
            {
                cmbVoice.SelectedIndex = ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 31];
            }

            // Only exactly 1 counts as VOX on. Any other value is normalised to 0. The level and
            // delay boxes are enabled only while VOX is on.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 41] == 1)
            {
                chkVox.Checked = true;
                cmbVoxLevel.Enabled = true;
                cmbVoxDelay.Enabled = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 41] = 0;
                chkVox.Checked = false;
                cmbVoxLevel.Enabled = false;
                cmbVoxDelay.Enabled = false;
            }

            // A VOX level byte above 9 becomes 3, and a delay byte above 5 becomes 0, which is 0.5
            // s.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 42] > 9)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 42] = 3;
                cmbVoxLevel.SelectedIndex = 3;
            }
            else
            {
                cmbVoxLevel.SelectedIndex = ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 42];
            }

            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 43] > 5)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 43] = 0;
                cmbVoxDelay.SelectedIndex = 0;
            }
            else
            {
                cmbVoxDelay.SelectedIndex = ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 43];
            }

            //省电
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 37] != 0)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 37] = 1;
                chkSave.Checked = true;
            }
            else
            {
                chkSave.Checked = false;
            }
            //扰码
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 28] == 1)
            {
                chkScramble.Checked = true;
            }
            else
            {
                chkScramble.Checked = false;
            }
        }

        /// <summary>
        /// Loading the captions here, not in the constructor, means ShareData.English and DataList
        /// are read when the form is first shown.
        /// </summary>
        private void FormFunction_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the Cancel result before closing. Edits already written to DataList by the
            // handlers stay in place.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmbTOT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the int index to a byte by formatting and parsing it. The index stays
            // within 0 to 40, so it fits in a byte.
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 32] = byte.Parse(cmbTOT.SelectedIndex.ToString());
        }

        private void cmbTOTWarning_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 33] = byte.Parse(cmbTOTWarning.SelectedIndex.ToString());
        }

        private void cmbSQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 36] = byte.Parse(cmbSQ.SelectedIndex.ToString());
        }

        private void cmbVoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 31] = byte.Parse(cmbVoice.SelectedIndex.ToString());
        }

        /// <summary>
        /// Stores 1 when checked and 0 when cleared, matching the normalisation in LoadConfig.
        /// </summary>
        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSave.Checked)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 37] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 37] = 0;
            }
        }

        private void chkScramble_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScramble.Checked)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 28] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 28] = 0;
            }

        }

        /// <summary>
        /// Keeps the VOX byte and the enabled state of the level and delay boxes in step. The boxes
        /// keep their values while disabled.
        /// </summary>
        private void chkVox_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVox.Checked)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 41] = 1;
                cmbVoxLevel.Enabled = true;
                cmbVoxDelay.Enabled = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 41] = 0;
                cmbVoxLevel.Enabled = false;
                cmbVoxDelay.Enabled = false;
            }
        }

        private void cmbVoxLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 42] = byte.Parse(cmbVoxLevel.SelectedIndex.ToString());
        }

        /// <summary>
        /// Requires the form to be shown as an MDI child of FormMain, because the cast fails
        /// otherwise. It reports closing through CloseChild with argument 1.
        /// </summary>
        private void FormFunction_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormMain)this.MdiParent).CloseChild(1);
        }

        /// <summary>
        /// Stores the delay index 0 to 5, not the delay time itself.
        /// </summary>
        private void cmbVoxDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 43] = byte.Parse(cmbVoxDelay.SelectedIndex.ToString());
        }

    }
}
