/*
 * A dialog that performs two PLC word operations through a shared PLCComm connection: copying a
 * block of words from one device address to another, and filling a range with one value. Device
 * and number boxes are revalidated on every text change and turn yellow when invalid. The transfer
 * buttons rerun the same checks, normalize the device text with RemakeDevice(…, 0), and then call
 * BMOV or FMOV. A device is valid only if PLCComm.IsDevice accepts it and it matches an entry in
 * the caller's device-information list.
 */
using PLCLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceMonitor
{
    public partial class WordDataForm : Form
    {
        /// <summary>
        /// The connection comes from the caller, and all reads, writes and device checks go through
        /// it.
        /// </summary>
        readonly PLCComm _PLC;
        /// <summary>
        /// This is the caller's list itself, not a copy, since List is a reference type, so later
        /// changes by the caller affect validation here.
        /// </summary>
        readonly List<PLCComm.DeviceInformation> _DevInfo;

        public WordDataForm(ref PLCComm plc, ref List<PLCComm.DeviceInformation> info)
        {
            InitializeComponent();
            _PLC = plc;
            _DevInfo = info;

            txtSrcB.Text = _PLC.GetDefaultWordDevice();

            // The destination is the default word device passed through RemakeDevice with 1000,
            // and the fill destination starts with the same text.
            txtDestB.Text = _PLC.RemakeDevice(_PLC.GetDefaultWordDevice(), 1000);
            txtDestF.Text = txtDestB.Text;
        }

        /// <summary>デバイス名の数値部分を確認する。</summary>
        /// <param name="dev">デバイス名</param>
        /// <returns>_DevInfoのインデックス、見つからない場合は-1</returns>
        int GetDeviceInfoIndex(string dev)
        {
            int val;
            // Entries are tried in list order and the first match wins, so when one ComName is a
            // prefix of another, the earlier entry decides. With prefix "D" and fHex false, "D100"
            // matches, but "D" and "DX1" do not; the parsed value itself is discarded.
            for (int i = 0; i < _DevInfo.Count; i++)
            {
                if (dev.Length > _DevInfo[i].ComName.Length)
                {
                    if (dev.StartsWith(_DevInfo[i].ComName))
                    {
                        if (_DevInfo[i].fHex)
                        {
                            if (int.TryParse(dev[_DevInfo[i].ComName.Length..], System.Globalization.NumberStyles.HexNumber, null, out val))
                            {
                                return i;
                            }
                        }
                        else
                        {
                            // Decimal parsing uses the default integer style, so a leading sign
                            // such as "D-5" still counts as a match.
                            if (int.TryParse(dev[_DevInfo[i].ComName.Length..], out val))
                            {
                                return i;
                            }
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>追加桁デバイスを含めてデバイス指定をチェック</summary>
        bool CheckDevice(TextBox txt)
        {
            // IsDevice and the lookup see the normalized text, but the '.' test below looks at the
            // raw text, so any entry containing a dot is rejected.
            bool fFlag = _PLC.IsDevice(_PLC.RemakeDevice(txt.Text, 0));
            if (GetDeviceInfoIndex(_PLC.RemakeDevice(txt.Text, 0)) < 0)
            {
                fFlag = false;
            }
            if (txt.Text.Contains('.'))
            {
                fFlag = false;
            }
            if (fFlag)
            {
                txt.BackColor = SystemColors.Window;
            }
            else
            {
                txt.BackColor = Color.Yellow;
            }
            return fFlag;
        }

        /// <summary>
        /// The text is valid only when it parses as an int within IMinimum..IMaximum inclusive;
        /// empty or non-numeric text fails and turns yellow.
        /// </summary>
        static bool CheckValue(UpDownTextBox txt)
        {
            bool fFlag = false;
            if (int.TryParse(txt.Text, out int val))
            {
                if ((txt.IMinimum <= val) && (val <= txt.IMaximum))
                {
                    fFlag = true;
                }
            }
            if (fFlag)
            {
                txt.BackColor = SystemColors.Window;
            }
            else
            {
                txt.BackColor = Color.Yellow;
            }
            return fFlag;
        }

        void BMOV(string srcDev, string destDev, int size)
        {
            // With no open connection the call returns silently, without a message.
            if (!_PLC.IsOpened())
            {
                return;
            }
            short[] data = new short[size];
            // A non-zero return means failure, so the write is skipped and the destination is left
            // untouched.
            int r = _PLC.ReadDeviceBlock(srcDev, size, ref data);
            if (r != 0)
            {
                _ = MessageBox.Show(this, $"読出に失敗しました。\r\n(0x{r:X8})", "ブロック転送失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            r = _PLC.WriteDeviceBlock(destDev, size, ref data);
            if (r != 0)
            {
                _ = MessageBox.Show(this, $"書込に失敗しました。\r\n(0x{r:X8})", "ブロック転送失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        void FMOV(short fix, string destDev, int size)
        {
            if (!_PLC.IsOpened())
            {
                return;
            }
            short[] data = new short[size];
            // Every element gets the same value, so one block write fills the whole range.
            for (int i = 0; i < size; i++)
            {
                data[i] = fix;
            }
            int r = _PLC.WriteDeviceBlock(destDev, size, ref data);
            if (r != 0)
            {
                _ = MessageBox.Show(this, $"書込に失敗しました。\r\n(0x{r:X8})", "同一データ転送失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void TxtDevice_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke, so the yellow marking follows the text as it is typed.
            _ = CheckDevice((TextBox)sender);
        }

        private void TxtValue_TextChanged(object sender, EventArgs e)
        {
            _ = CheckValue((UpDownTextBox)sender);
        }

        private void BtnBMOV_Click(object sender, EventArgs e)
        {
            // The checks stop at the first failure, so boxes after it keep their previous colour
            // until they are edited.
            if (!CheckDevice(txtSrcB))
            {
                return;
            }
            if (!CheckDevice(txtDestB))
            {
                return;
            }
            if (!CheckValue(txtSizeB))
            {
                return;
            }

            // Writing the normalized text back raises TextChanged, which revalidates the boxes.
            // int.Parse cannot throw below because CheckValue has already accepted the size.
            txtSrcB.Text = _PLC.RemakeDevice(txtSrcB.Text, 0);
            txtDestB.Text = _PLC.RemakeDevice(txtDestB.Text, 0);
            BMOV(txtSrcB.Text, txtDestB.Text, int.Parse(txtSizeB.Text));
        }

        private void BtnFMOV_Click(object sender, EventArgs e)
        {
            if (!CheckValue(txtSrcF))
            {
                return;
            }
            if (!CheckDevice(txtDestF))
            {
                return;
            }
            if (!CheckValue(txtSizeF))
            {
                return;
            }

            txtDestF.Text = _PLC.RemakeDevice(txtDestF.Text, 0);
            short hwrd = 0, lwrd = 0;
            // The value box accepts -32768 to 65535, so a word can be typed either signed or
            // unsigned. The int is split into two 16-bit halves here, low word first, and the low
            // word is passed on as the fill value.
            DataConvert.DoubleWord2Word(int.Parse(txtSrcF.Text), ref lwrd, ref hwrd);
            // By that split, 65535 and -1 both give the low word 0xFFFF, and -32768 gives 0x8000,
            // so both notations fill the same bits.
            FMOV(lwrd, txtDestF.Text, int.Parse(txtSizeF.Text));
        }

        private void FocusControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Enter:
                    // Enter on a button is left unhandled so the button keeps its own Enter
                    // behaviour; on other controls it is marked handled.
                    if (sender is Button)
                    {
                        return;
                    }
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    // Setting DialogResult closes the form when it was shown with ShowDialog.
                    DialogResult = DialogResult.Cancel;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// CheckValue enforces the limits set here: word counts 1..32768 and the fill value
        /// -32768..65535. Device boxes have no limits and rely on CheckDevice.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBMOV = new System.Windows.Forms.GroupBox();
            this.btnBMOV = new PLCLib.UnselectButton();
            this.txtSizeB = new PLCLib.UpDownTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDestB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSrcB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpFMOV = new System.Windows.Forms.GroupBox();
            this.btnFMOV = new PLCLib.UnselectButton();
            this.txtSrcF = new PLCLib.UpDownTextBox();
            this.txtSizeF = new PLCLib.UpDownTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDestF = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grpBMOV.SuspendLayout();
            this.grpFMOV.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBMOV
            // 
            this.grpBMOV.Controls.Add(this.btnBMOV);
            this.grpBMOV.Controls.Add(this.txtSizeB);
            this.grpBMOV.Controls.Add(this.label1);
            this.grpBMOV.Controls.Add(this.txtDestB);
            this.grpBMOV.Controls.Add(this.label2);
            this.grpBMOV.Controls.Add(this.txtSrcB);
            this.grpBMOV.Controls.Add(this.label3);
            this.grpBMOV.Controls.Add(this.label4);
            this.grpBMOV.Location = new System.Drawing.Point(12, 8);
            this.grpBMOV.Name = "grpBMOV";
            this.grpBMOV.Size = new System.Drawing.Size(356, 64);
            this.grpBMOV.TabIndex = 0;
            this.grpBMOV.TabStop = false;
            this.grpBMOV.Text = "ブロック転送 (BMOV, XFER相当)";
            // 
            // btnBMOV
            // 
            this.btnBMOV.Location = new System.Drawing.Point(284, 16);
            this.btnBMOV.Name = "btnBMOV";
            this.btnBMOV.Size = new System.Drawing.Size(60, 40);
            this.btnBMOV.TabIndex = 3;
            this.btnBMOV.Text = "転送";
            this.btnBMOV.UseVisualStyleBackColor = true;
            this.btnBMOV.Click += new System.EventHandler(this.BtnBMOV_Click);
            this.btnBMOV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // txtSizeB
            // 
            this.txtSizeB.IMaximum = ((long)(32768));
            this.txtSizeB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSizeB.IMinimum = ((long)(1));
            this.txtSizeB.Location = new System.Drawing.Point(208, 36);
            this.txtSizeB.Name = "txtSizeB";
            this.txtSizeB.Size = new System.Drawing.Size(60, 19);
            this.txtSizeB.TabIndex = 2;
            this.txtSizeB.Text = "10";
            this.txtSizeB.UMinimum = ((ulong)(0));
            this.txtSizeB.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            this.txtSizeB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "転送元デバイス";
            // 
            // txtDestB
            // 
            this.txtDestB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDestB.Location = new System.Drawing.Point(112, 36);
            this.txtDestB.Name = "txtDestB";
            this.txtDestB.Size = new System.Drawing.Size(80, 19);
            this.txtDestB.TabIndex = 1;
            this.txtDestB.TextChanged += new System.EventHandler(this.TxtDevice_TextChanged);
            this.txtDestB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(92, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "⇒";
            // 
            // txtSrcB
            // 
            this.txtSrcB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSrcB.Location = new System.Drawing.Point(8, 36);
            this.txtSrcB.Name = "txtSrcB";
            this.txtSrcB.Size = new System.Drawing.Size(80, 19);
            this.txtSrcB.TabIndex = 0;
            this.txtSrcB.TextChanged += new System.EventHandler(this.TxtDevice_TextChanged);
            this.txtSrcB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(112, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "転送先デバイス";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "ワード点数";
            // 
            // grpFMOV
            // 
            this.grpFMOV.Controls.Add(this.btnFMOV);
            this.grpFMOV.Controls.Add(this.txtSrcF);
            this.grpFMOV.Controls.Add(this.txtSizeF);
            this.grpFMOV.Controls.Add(this.label5);
            this.grpFMOV.Controls.Add(this.label6);
            this.grpFMOV.Controls.Add(this.txtDestF);
            this.grpFMOV.Controls.Add(this.label7);
            this.grpFMOV.Controls.Add(this.label8);
            this.grpFMOV.Location = new System.Drawing.Point(12, 88);
            this.grpFMOV.Name = "grpFMOV";
            this.grpFMOV.Size = new System.Drawing.Size(356, 64);
            this.grpFMOV.TabIndex = 0;
            this.grpFMOV.TabStop = false;
            this.grpFMOV.Text = "同一データ転送 (FMOV, BSET相当)";
            // 
            // btnFMOV
            // 
            this.btnFMOV.Location = new System.Drawing.Point(284, 16);
            this.btnFMOV.Name = "btnFMOV";
            this.btnFMOV.Size = new System.Drawing.Size(60, 40);
            this.btnFMOV.TabIndex = 7;
            this.btnFMOV.Text = "転送";
            this.btnFMOV.UseVisualStyleBackColor = true;
            this.btnFMOV.Click += new System.EventHandler(this.BtnFMOV_Click);
            this.btnFMOV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // txtSrcF
            // 
            this.txtSrcF.IMaximum = ((long)(65535));
            this.txtSrcF.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSrcF.IMinimum = ((long)(-32768));
            this.txtSrcF.Location = new System.Drawing.Point(8, 36);
            this.txtSrcF.Name = "txtSrcF";
            this.txtSrcF.Size = new System.Drawing.Size(80, 19);
            this.txtSrcF.TabIndex = 4;
            this.txtSrcF.Text = "0";
            this.txtSrcF.UMinimum = ((ulong)(0));
            this.txtSrcF.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            this.txtSrcF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // txtSizeF
            // 
            this.txtSizeF.IMaximum = ((long)(32768));
            this.txtSizeF.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSizeF.IMinimum = ((long)(1));
            this.txtSizeF.Location = new System.Drawing.Point(208, 36);
            this.txtSizeF.Name = "txtSizeF";
            this.txtSizeF.Size = new System.Drawing.Size(60, 19);
            this.txtSizeF.TabIndex = 6;
            this.txtSizeF.Text = "10";
            this.txtSizeF.UMinimum = ((ulong)(0));
            this.txtSizeF.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            this.txtSizeF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "転送データ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(92, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "⇒";
            // 
            // txtDestF
            // 
            this.txtDestF.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDestF.Location = new System.Drawing.Point(112, 36);
            this.txtDestF.Name = "txtDestF";
            this.txtDestF.Size = new System.Drawing.Size(80, 19);
            this.txtDestF.TabIndex = 5;
            this.txtDestF.TextChanged += new System.EventHandler(this.TxtDevice_TextChanged);
            this.txtDestF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusControl_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(112, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "転送先デバイス";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(208, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "ワード点数";
            // 
            // WordDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(378, 163);
            this.Controls.Add(this.grpFMOV);
            this.Controls.Add(this.grpBMOV);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ワードデータ転送";
            this.grpBMOV.ResumeLayout(false);
            this.grpBMOV.PerformLayout();
            this.grpFMOV.ResumeLayout(false);
            this.grpFMOV.PerformLayout();
            this.ResumeLayout(false);

        }
    }

    public partial class WordDataForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is disposed only when it was created; the controls added to Controls are
        /// disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox grpBMOV;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSrcB;
        private System.Windows.Forms.TextBox txtDestB;
        private System.Windows.Forms.Label label4;
        private UpDownTextBox txtSizeB;
        private System.Windows.Forms.GroupBox grpFMOV;
        private UpDownTextBox txtSizeF;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDestF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private UnselectButton btnBMOV;
        private UnselectButton btnFMOV;
        private UpDownTextBox txtSrcF;
        private System.Windows.Forms.Label label6;
    }
}
