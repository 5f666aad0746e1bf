// Replaces part of the maker's PLC library: the link settings dialog that DeviceMonitor calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLCLib
{
    /// <summary>通信設定ダイアログ</summary>
    public class SetupComm : Form
    {
        private static readonly PLCComm.ProtocolNames[][] Protocols =
        {
            new[] { PLCComm.ProtocolNames.MC_3E },
            new[] { PLCComm.ProtocolNames.FINS },
            new[] { PLCComm.ProtocolNames.MC_3E, PLCComm.ProtocolNames.MEWTOCOL_COM },
            new[] { PLCComm.ProtocolNames.MC_3E },
        };

        private readonly CommParameter _Param;

        public SetupComm(CommParameter param)
        {
            InitializeComponent();
            _Param = param;
            foreach (PLCComm.VenderNames vender in Enum.GetValues(typeof(PLCComm.VenderNames)))
            {
                cmbVender.Items.Add(CommParameter.GetVenderLabel(vender));
            }
            cmbVender.SelectedIndex = (int)param.Vender;
            cmbProtocol.SelectedItem = param.Protocol;
            if (cmbProtocol.SelectedIndex < 0)
            {
                cmbProtocol.SelectedIndex = 0;
            }
            txtHost.Text = param.Host;
            txtPort.Text = param.Port.ToString();
        }

        public CommParameter GetParameter()
        {
            return _Param;
        }

        private void CmbVender_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbProtocol.Items.Clear();
            foreach (PLCComm.ProtocolNames protocol in Protocols[cmbVender.SelectedIndex])
            {
                cmbProtocol.Items.Add(protocol);
            }
            cmbProtocol.SelectedIndex = 0;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(txtPort.Text, out int port) || port < txtPort.IMinimum || txtPort.IMaximum < port)
            {
                txtPort.BackColor = Color.Yellow;
                return;
            }
            _Param.Vender = (PLCComm.VenderNames)cmbVender.SelectedIndex;
            _Param.Protocol = (PLCComm.ProtocolNames)cmbProtocol.SelectedItem;
            _Param.Host = txtHost.Text.Trim();
            _Param.Port = port;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVender = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPort = new PLCLib.UpDownTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "メーカー";
            // 
            // cmbVender
            // 
            this.cmbVender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVender.Location = new System.Drawing.Point(84, 12);
            this.cmbVender.Name = "cmbVender";
            this.cmbVender.Size = new System.Drawing.Size(152, 20);
            this.cmbVender.TabIndex = 0;
            this.cmbVender.SelectedIndexChanged += new System.EventHandler(this.CmbVender_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "プロトコル";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.Location = new System.Drawing.Point(84, 40);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(152, 20);
            this.cmbProtocol.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "ホスト";
            // 
            // txtHost
            // 
            this.txtHost.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtHost.Location = new System.Drawing.Point(84, 68);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(152, 19);
            this.txtHost.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "ポート";
            // 
            // txtPort
            // 
            this.txtPort.IMaximum = ((long)(65535));
            this.txtPort.IMinimum = ((long)(1));
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPort.Location = new System.Drawing.Point(84, 96);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 19);
            this.txtPort.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(80, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(161, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            // 
            // SetupComm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(248, 163);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbVender);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbProtocol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupComm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通信設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbVender;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label label4;
        private UpDownTextBox txtPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
