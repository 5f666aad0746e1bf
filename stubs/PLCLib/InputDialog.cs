// Replaces part of the maker's PLC library: the common form of its value input dialogs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLCLib
{
    /// <summary>
    /// 1つの入力欄とOK/キャンセルのダイアログ。Acceptが受け付けない値は欄を黄色にして閉じない。
    /// </summary>
    public abstract class InputDialog : Form
    {
        protected TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;

        protected InputDialog(string title, string value)
        {
            InitializeComponent();
            Text = title;
            txtValue.Text = value;
        }

        /// <summary>入力文字列を検証して結果に取り込む</summary>
        protected abstract bool Accept(string text);

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (Accept(txtValue.Text))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                txtValue.BackColor = Color.Yellow;
            }
        }

        private void InitializeComponent()
        {
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtValue.Location = new System.Drawing.Point(12, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(216, 19);
            this.txtValue.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(72, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(153, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            // 
            // InputDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(240, 72);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
