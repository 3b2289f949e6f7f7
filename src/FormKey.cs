/*
 * Lets the user choose a function for each of two programmable keys and keeps the choice in the
 * shared radio data image. When the form loads, it fills both drop-down lists in English or
 * Chinese. LoadConfig then turns the stored bytes at offsets 13 and 14 past the main-settings base
 * into list positions. Each list change writes the matching code byte back at once, so
 * ShareData.DataList is the only store and there is no separate save step. Closing the form tells
 * the MDI parent to release child 2.
 */
using System;
using System.Windows.Forms;

namespace Q1
{
    public partial class FormKey : Form
    {
        public FormKey()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In both languages, the two lists must hold the same six entries in the same order,
        /// because LoadConfig and the change handlers map codes to positions 0 to 5 by index.
        /// Clearing the lists drops the current selection, so LoadConfig runs last to select again
        /// from the stored bytes.
        /// </summary>
        public void LoadLanguage()
        {
            cmbPF1.Items.Clear();
            cmbPF2.Items.Clear();
            if (ShareData.English)
            {
                this.Text = "Key Setting";
                cmbPF1.Items.Add("None");
                cmbPF1.Items.Add("Monitor");
                cmbPF1.Items.Add("Scan");
                cmbPF1.Items.Add("Scramble");
                cmbPF1.Items.Add("VOX");
                cmbPF1.Items.Add("Alarm");

                cmbPF2.Items.Add("None");
                cmbPF2.Items.Add("Monitor");
                cmbPF2.Items.Add("Scan");
                cmbPF2.Items.Add("Scramble");
                cmbPF2.Items.Add("VOX");
                cmbPF2.Items.Add("Alarm");

                btnCancel.Text = "&Close";
                btnHelp.Text = "&Help";
            }
            else
            {
                this.Text = "键设定";
                cmbPF1.Items.Add("无");
                cmbPF1.Items.Add("监听");
                cmbPF1.Items.Add("扫描");
                cmbPF1.Items.Add("扰频器");
                cmbPF1.Items.Add("声控");
                cmbPF1.Items.Add("报警");

                cmbPF2.Items.Add("无");
                cmbPF2.Items.Add("监听");
                cmbPF2.Items.Add("扫描");
                cmbPF2.Items.Add("扰频器");
                cmbPF2.Items.Add("声控");
                cmbPF2.Items.Add("报警");

                btnCancel.Text = "关闭(&C)";
                btnHelp.Text = "帮助(&H)";
            }
            LoadConfig();
        }

        /// <summary>
        /// The stored byte maps 0x04 to position 1, 0x06 to 2, 0x08 to 3, 0x09 to 4 and 0x0A to 5,
        /// and any other value shows position 0. The index is the high byte times 256, plus the low
        /// byte, plus 13 for PF1, so a base of H 2 and L 16 gives 2*256+16+13 = 541.
        /// </summary>
        private void LoadConfig()
        {
            #region PF1
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] == 0x04)
                cmbPF1.SelectedIndex = 1;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] == 0x06)
                cmbPF1.SelectedIndex = 2;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] == 0x08)
                cmbPF1.SelectedIndex = 3;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] == 0x09)
                cmbPF1.SelectedIndex = 4;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] == 0x0A)
                cmbPF1.SelectedIndex = 5;
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0xFF;
                // An unknown byte is normalised to 0xFF. When the index changes, setting it raises
                // the change handler, which writes the code for that position, so with this
                // mapping the byte ends up as the value just read.
                cmbPF1.SelectedIndex = 0;
            }
            #endregion

            #region PF2
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] == 0x04)
                cmbPF2.SelectedIndex = 1;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] == 0x06)
                cmbPF2.SelectedIndex = 2;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] == 0x08)
                cmbPF2.SelectedIndex = 3;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] == 0x09)
                cmbPF2.SelectedIndex = 4;
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] == 0x0A)
                cmbPF2.SelectedIndex = 5;
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0xFF;
                cmbPF2.SelectedIndex = 0;
            }
            #endregion
        }

        /// <summary>
        /// The designer also makes this button the CancelButton, so Esc takes the same path. Close
        /// is still called because setting DialogResult alone does not close a form shown without
        /// ShowDialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The lists are filled here rather than in the constructor, so they use the language flag
        /// and data image as they stand when the form is first shown.
        /// </summary>
        private void FormKey_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// This is the inverse of the PF1 mapping in LoadConfig: positions 1 to 5 write 0x04, 0x06,
        /// 0x08, 0x09 and 0x0A, and position 0, or -1 with nothing selected, writes 0xFF.
        /// </summary>
        private void cmbPF1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbPF1.SelectedIndex == 1)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0x04;
            else if(cmbPF1.SelectedIndex == 2)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0x06;
            else if(cmbPF1.SelectedIndex == 3)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0x08;
            else if(cmbPF1.SelectedIndex == 4)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0x09;
            else if (cmbPF1.SelectedIndex == 5)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0x0A;
            else
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0xFF;
        }

        /// <summary>
        /// This requires the form to be an MDI child of a FormMain; with no MdiParent the cast
        /// yields null and the call throws.
        /// </summary>
        private void FormKey_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormMain)(this.MdiParent)).CloseChild(2);
        }

        /// <summary>
        /// Uses the same mapping as the PF1 handler, applied to the byte at offset 14.
        /// </summary>
        private void cmbPF2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPF2.SelectedIndex == 1)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0x04;
            else if (cmbPF2.SelectedIndex == 2)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0x06;
            else if (cmbPF2.SelectedIndex == 3)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0x08;
            else if (cmbPF2.SelectedIndex == 4)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0x09;
            else if (cmbPF2.SelectedIndex == 5)
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0x0A;
            else
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0xFF;
        }
    }
}
