namespace DeviceMonitor
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtDevice = new System.Windows.Forms.TextBox();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInt16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUint16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHex16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInt32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUint32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHex32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAsc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFloat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDouble = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuApp = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit0 = new System.Windows.Forms.ToolStripMenuItem();
            this.sepEdit0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEdit1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sepEdit1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEdit3 = new System.Windows.Forms.ToolStripMenuItem();
            this.sepEdit2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEdit4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView0 = new System.Windows.Forms.ToolStripMenuItem();
            this.sepView0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuView1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView2_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView2_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView2_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView2_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView2_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.sepView1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuView3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuView7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp0 = new System.Windows.Forms.ToolStripMenuItem();
            this.stsApp = new System.Windows.Forms.StatusStrip();
            this.stsConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsError = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsInterval = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsSetting = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnvSetting = new System.Windows.Forms.Panel();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.rdoExp = new PLCLib.UnselectRadioButton();
            this.rdoDecimal = new PLCLib.UnselectRadioButton();
            this.rdoUnspec = new PLCLib.UnselectRadioButton();
            this.grpByteOrder = new System.Windows.Forms.GroupBox();
            this.rdoHL = new PLCLib.UnselectRadioButton();
            this.rdoLH = new PLCLib.UnselectRadioButton();
            this.chkType9 = new PLCLib.UnselectCheckButton();
            this.chkType8 = new PLCLib.UnselectCheckButton();
            this.chkType7 = new PLCLib.UnselectCheckButton();
            this.chkType6 = new PLCLib.UnselectCheckButton();
            this.chkType3 = new PLCLib.UnselectCheckButton();
            this.chkType5 = new PLCLib.UnselectCheckButton();
            this.chkType2 = new PLCLib.UnselectCheckButton();
            this.chkType4 = new PLCLib.UnselectCheckButton();
            this.chkType1 = new PLCLib.UnselectCheckButton();
            this.chkType0 = new PLCLib.UnselectCheckButton();
            this.txtSize = new PLCLib.UpDownTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tipApp = new System.Windows.Forms.ToolTip(this.components);
            this.tmrComm = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.mnuApp.SuspendLayout();
            this.stsApp.SuspendLayout();
            this.pnvSetting.SuspendLayout();
            this.grpFormat.SuspendLayout();
            this.grpByteOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDevice
            // 
            this.txtDevice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDevice.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtDevice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDevice.Location = new System.Drawing.Point(56, 8);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(76, 19);
            this.txtDevice.TabIndex = 0;
            this.txtDevice.TextChanged += new System.EventHandler(this.TxtDevice_TextChanged);
            this.txtDevice.Leave += new System.EventHandler(this.TxtDevice_Leave);
            this.txtDevice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtDevice_KeyDown);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevice,
            this.colBitF,
            this.colBitE,
            this.colBitD,
            this.colBitC,
            this.colBitB,
            this.colBitA,
            this.colBit9,
            this.colBit8,
            this.colBit7,
            this.colBit6,
            this.colBit5,
            this.colBit4,
            this.colBit3,
            this.colBit2,
            this.colBit1,
            this.colBit0,
            this.colInt16,
            this.colUint16,
            this.colHex16,
            this.colInt32,
            this.colUint32,
            this.colHex32,
            this.colAsc,
            this.colFloat,
            this.colDouble});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(140, 24);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 20;
            this.dgvData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvData.Size = new System.Drawing.Size(452, 323);
            this.dgvData.TabIndex = 20;
            this.dgvData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvData_CellMouseClick);
            this.dgvData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvData_CellMouseDoubleClick);
            this.dgvData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvData_KeyDown);
            // 
            // colDevice
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDevice.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDevice.Frozen = true;
            this.colDevice.HeaderText = "デバイス";
            this.colDevice.Name = "colDevice";
            this.colDevice.ReadOnly = true;
            this.colDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevice.Width = 80;
            // 
            // colBitF
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitF.DefaultCellStyle = dataGridViewCellStyle4;
            this.colBitF.HeaderText = "F";
            this.colBitF.Name = "colBitF";
            this.colBitF.ReadOnly = true;
            this.colBitF.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBitF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitF.Visible = false;
            this.colBitF.Width = 22;
            // 
            // colBitE
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitE.DefaultCellStyle = dataGridViewCellStyle5;
            this.colBitE.HeaderText = "E";
            this.colBitE.Name = "colBitE";
            this.colBitE.ReadOnly = true;
            this.colBitE.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBitE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitE.Visible = false;
            this.colBitE.Width = 22;
            // 
            // colBitD
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitD.DefaultCellStyle = dataGridViewCellStyle6;
            this.colBitD.HeaderText = "D";
            this.colBitD.Name = "colBitD";
            this.colBitD.ReadOnly = true;
            this.colBitD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBitD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitD.Visible = false;
            this.colBitD.Width = 22;
            // 
            // colBitC
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitC.DefaultCellStyle = dataGridViewCellStyle7;
            this.colBitC.HeaderText = "C";
            this.colBitC.Name = "colBitC";
            this.colBitC.ReadOnly = true;
            this.colBitC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBitC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitC.Visible = false;
            this.colBitC.Width = 22;
            // 
            // colBitB
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitB.DefaultCellStyle = dataGridViewCellStyle8;
            this.colBitB.HeaderText = "B";
            this.colBitB.Name = "colBitB";
            this.colBitB.ReadOnly = true;
            this.colBitB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBitB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitB.Visible = false;
            this.colBitB.Width = 22;
            // 
            // colBitA
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBitA.DefaultCellStyle = dataGridViewCellStyle9;
            this.colBitA.HeaderText = "A";
            this.colBitA.Name = "colBitA";
            this.colBitA.ReadOnly = true;
            this.colBitA.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBitA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitA.Visible = false;
            this.colBitA.Width = 22;
            // 
            // colBit9
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit9.DefaultCellStyle = dataGridViewCellStyle10;
            this.colBit9.HeaderText = "9";
            this.colBit9.Name = "colBit9";
            this.colBit9.ReadOnly = true;
            this.colBit9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit9.Visible = false;
            this.colBit9.Width = 22;
            // 
            // colBit8
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit8.DefaultCellStyle = dataGridViewCellStyle11;
            this.colBit8.HeaderText = "8";
            this.colBit8.Name = "colBit8";
            this.colBit8.ReadOnly = true;
            this.colBit8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit8.Visible = false;
            this.colBit8.Width = 22;
            // 
            // colBit7
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit7.DefaultCellStyle = dataGridViewCellStyle12;
            this.colBit7.HeaderText = "7";
            this.colBit7.Name = "colBit7";
            this.colBit7.ReadOnly = true;
            this.colBit7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit7.Visible = false;
            this.colBit7.Width = 22;
            // 
            // colBit6
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit6.DefaultCellStyle = dataGridViewCellStyle13;
            this.colBit6.HeaderText = "6";
            this.colBit6.Name = "colBit6";
            this.colBit6.ReadOnly = true;
            this.colBit6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit6.Visible = false;
            this.colBit6.Width = 22;
            // 
            // colBit5
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit5.DefaultCellStyle = dataGridViewCellStyle14;
            this.colBit5.HeaderText = "5";
            this.colBit5.Name = "colBit5";
            this.colBit5.ReadOnly = true;
            this.colBit5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit5.Visible = false;
            this.colBit5.Width = 22;
            // 
            // colBit4
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit4.DefaultCellStyle = dataGridViewCellStyle15;
            this.colBit4.HeaderText = "4";
            this.colBit4.Name = "colBit4";
            this.colBit4.ReadOnly = true;
            this.colBit4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit4.Visible = false;
            this.colBit4.Width = 22;
            // 
            // colBit3
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit3.DefaultCellStyle = dataGridViewCellStyle16;
            this.colBit3.HeaderText = "3";
            this.colBit3.Name = "colBit3";
            this.colBit3.ReadOnly = true;
            this.colBit3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit3.Visible = false;
            this.colBit3.Width = 22;
            // 
            // colBit2
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit2.DefaultCellStyle = dataGridViewCellStyle17;
            this.colBit2.HeaderText = "2";
            this.colBit2.Name = "colBit2";
            this.colBit2.ReadOnly = true;
            this.colBit2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit2.Visible = false;
            this.colBit2.Width = 22;
            // 
            // colBit1
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit1.DefaultCellStyle = dataGridViewCellStyle18;
            this.colBit1.HeaderText = "1";
            this.colBit1.Name = "colBit1";
            this.colBit1.ReadOnly = true;
            this.colBit1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit1.Visible = false;
            this.colBit1.Width = 22;
            // 
            // colBit0
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBit0.DefaultCellStyle = dataGridViewCellStyle19;
            this.colBit0.HeaderText = "0";
            this.colBit0.Name = "colBit0";
            this.colBit0.ReadOnly = true;
            this.colBit0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colBit0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit0.Visible = false;
            this.colBit0.Width = 22;
            // 
            // colInt16
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colInt16.DefaultCellStyle = dataGridViewCellStyle20;
            this.colInt16.HeaderText = "INT16";
            this.colInt16.Name = "colInt16";
            this.colInt16.ReadOnly = true;
            this.colInt16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInt16.Visible = false;
            this.colInt16.Width = 56;
            // 
            // colUint16
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUint16.DefaultCellStyle = dataGridViewCellStyle21;
            this.colUint16.HeaderText = "UINT16";
            this.colUint16.Name = "colUint16";
            this.colUint16.ReadOnly = true;
            this.colUint16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUint16.Visible = false;
            this.colUint16.Width = 52;
            // 
            // colHex16
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colHex16.DefaultCellStyle = dataGridViewCellStyle22;
            this.colHex16.HeaderText = "HEX16";
            this.colHex16.Name = "colHex16";
            this.colHex16.ReadOnly = true;
            this.colHex16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHex16.Visible = false;
            this.colHex16.Width = 52;
            // 
            // colInt32
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colInt32.DefaultCellStyle = dataGridViewCellStyle23;
            this.colInt32.HeaderText = "INT32";
            this.colInt32.Name = "colInt32";
            this.colInt32.ReadOnly = true;
            this.colInt32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInt32.Visible = false;
            this.colInt32.Width = 80;
            // 
            // colUint32
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUint32.DefaultCellStyle = dataGridViewCellStyle24;
            this.colUint32.HeaderText = "UINT32";
            this.colUint32.Name = "colUint32";
            this.colUint32.ReadOnly = true;
            this.colUint32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUint32.Visible = false;
            this.colUint32.Width = 80;
            // 
            // colHex32
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colHex32.DefaultCellStyle = dataGridViewCellStyle25;
            this.colHex32.HeaderText = "HEX32";
            this.colHex32.Name = "colHex32";
            this.colHex32.ReadOnly = true;
            this.colHex32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHex32.Visible = false;
            this.colHex32.Width = 80;
            // 
            // colAsc
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAsc.DefaultCellStyle = dataGridViewCellStyle26;
            this.colAsc.HeaderText = "Ascii";
            this.colAsc.Name = "colAsc";
            this.colAsc.ReadOnly = true;
            this.colAsc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAsc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAsc.Visible = false;
            this.colAsc.Width = 48;
            // 
            // colFloat
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFloat.DefaultCellStyle = dataGridViewCellStyle27;
            this.colFloat.HeaderText = "FLOAT";
            this.colFloat.Name = "colFloat";
            this.colFloat.ReadOnly = true;
            this.colFloat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFloat.Visible = false;
            this.colFloat.Width = 128;
            // 
            // colDouble
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDouble.DefaultCellStyle = dataGridViewCellStyle28;
            this.colDouble.HeaderText = "DOUBLE";
            this.colDouble.Name = "colDouble";
            this.colDouble.ReadOnly = true;
            this.colDouble.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDouble.Visible = false;
            this.colDouble.Width = 160;
            // 
            // mnuApp
            // 
            this.mnuApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuView,
            this.mnuHelp});
            this.mnuApp.Location = new System.Drawing.Point(0, 0);
            this.mnuApp.Name = "mnuApp";
            this.mnuApp.Size = new System.Drawing.Size(592, 24);
            this.mnuApp.TabIndex = 3;
            this.mnuApp.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile0});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(66, 20);
            this.mnuFile.Text = "ファイル(&F)";
            // 
            // mnuFile0
            // 
            this.mnuFile0.Name = "mnuFile0";
            this.mnuFile0.Size = new System.Drawing.Size(109, 22);
            this.mnuFile0.Text = "終了(&X)";
            this.mnuFile0.Click += new System.EventHandler(this.MnuFile0_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEdit0,
            this.sepEdit0,
            this.mnuEdit1,
            this.mnuEdit2,
            this.sepEdit1,
            this.mnuEdit3,
            this.sepEdit2,
            this.mnuEdit4});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(56, 20);
            this.mnuEdit.Text = "編集(&E)";
            // 
            // mnuEdit0
            // 
            this.mnuEdit0.Name = "mnuEdit0";
            this.mnuEdit0.Size = new System.Drawing.Size(198, 22);
            this.mnuEdit0.Text = "通信設定(&S)";
            this.mnuEdit0.Click += new System.EventHandler(this.MnuEdit0_Click);
            // 
            // sepEdit0
            // 
            this.sepEdit0.Name = "sepEdit0";
            this.sepEdit0.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuEdit1
            // 
            this.mnuEdit1.Name = "mnuEdit1";
            this.mnuEdit1.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuEdit1.Size = new System.Drawing.Size(198, 22);
            this.mnuEdit1.Text = "通信開始";
            this.mnuEdit1.Click += new System.EventHandler(this.MnuEdit0_Click);
            // 
            // mnuEdit2
            // 
            this.mnuEdit2.Name = "mnuEdit2";
            this.mnuEdit2.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuEdit2.Size = new System.Drawing.Size(198, 22);
            this.mnuEdit2.Text = "通信停止";
            this.mnuEdit2.Click += new System.EventHandler(this.MnuEdit0_Click);
            // 
            // sepEdit1
            // 
            this.sepEdit1.Name = "sepEdit1";
            this.sepEdit1.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuEdit3
            // 
            this.mnuEdit3.Name = "mnuEdit3";
            this.mnuEdit3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuEdit3.Size = new System.Drawing.Size(198, 22);
            this.mnuEdit3.Text = "値の書込みを禁止";
            this.mnuEdit3.Click += new System.EventHandler(this.MnuEdit0_Click);
            // 
            // sepEdit2
            // 
            this.sepEdit2.Name = "sepEdit2";
            this.sepEdit2.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuEdit4
            // 
            this.mnuEdit4.Name = "mnuEdit4";
            this.mnuEdit4.Size = new System.Drawing.Size(198, 22);
            this.mnuEdit4.Text = "ワードデータ転送...";
            this.mnuEdit4.Click += new System.EventHandler(this.MnuEdit0_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView0,
            this.sepView0,
            this.mnuView1,
            this.mnuView2,
            this.sepView1,
            this.mnuView3,
            this.mnuView4,
            this.mnuView5,
            this.mnuView6,
            this.toolStripSeparator1,
            this.mnuView7});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(57, 20);
            this.mnuView.Text = "表示(&V)";
            // 
            // mnuView0
            // 
            this.mnuView0.Name = "mnuView0";
            this.mnuView0.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.mnuView0.Size = new System.Drawing.Size(185, 22);
            this.mnuView0.Text = "常に手前に表示";
            this.mnuView0.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // sepView0
            // 
            this.sepView0.Name = "sepView0";
            this.sepView0.Size = new System.Drawing.Size(182, 6);
            // 
            // mnuView1
            // 
            this.mnuView1.Checked = true;
            this.mnuView1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView1.Name = "mnuView1";
            this.mnuView1.Size = new System.Drawing.Size(185, 22);
            this.mnuView1.Text = "ステータスバー";
            this.mnuView1.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // mnuView2
            // 
            this.mnuView2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView2_0,
            this.mnuView2_1,
            this.mnuView2_2,
            this.mnuView2_3,
            this.mnuView2_4});
            this.mnuView2.Name = "mnuView2";
            this.mnuView2.Size = new System.Drawing.Size(185, 22);
            this.mnuView2.Text = "表示項目";
            // 
            // mnuView2_0
            // 
            this.mnuView2_0.Checked = true;
            this.mnuView2_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView2_0.Name = "mnuView2_0";
            this.mnuView2_0.Size = new System.Drawing.Size(144, 22);
            this.mnuView2_0.Text = "通信状態";
            this.mnuView2_0.Click += new System.EventHandler(this.MnuView2_0_Click);
            // 
            // mnuView2_1
            // 
            this.mnuView2_1.Checked = true;
            this.mnuView2_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView2_1.Name = "mnuView2_1";
            this.mnuView2_1.Size = new System.Drawing.Size(144, 22);
            this.mnuView2_1.Text = "エラーコード";
            this.mnuView2_1.Click += new System.EventHandler(this.MnuView2_0_Click);
            // 
            // mnuView2_2
            // 
            this.mnuView2_2.Checked = true;
            this.mnuView2_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView2_2.Name = "mnuView2_2";
            this.mnuView2_2.Size = new System.Drawing.Size(144, 22);
            this.mnuView2_2.Text = "モニタ間隔設定";
            this.mnuView2_2.Click += new System.EventHandler(this.MnuView2_0_Click);
            // 
            // mnuView2_3
            // 
            this.mnuView2_3.Checked = true;
            this.mnuView2_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView2_3.Name = "mnuView2_3";
            this.mnuView2_3.Size = new System.Drawing.Size(144, 22);
            this.mnuView2_3.Text = "通信時間";
            this.mnuView2_3.Click += new System.EventHandler(this.MnuView2_0_Click);
            // 
            // mnuView2_4
            // 
            this.mnuView2_4.Checked = true;
            this.mnuView2_4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuView2_4.Name = "mnuView2_4";
            this.mnuView2_4.Size = new System.Drawing.Size(144, 22);
            this.mnuView2_4.Text = "通信設定";
            this.mnuView2_4.Click += new System.EventHandler(this.MnuView2_0_Click);
            // 
            // sepView1
            // 
            this.sepView1.Name = "sepView1";
            this.sepView1.Size = new System.Drawing.Size(182, 6);
            // 
            // mnuView3
            // 
            this.mnuView3.Name = "mnuView3";
            this.mnuView3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F8)));
            this.mnuView3.Size = new System.Drawing.Size(185, 22);
            this.mnuView3.Text = "不透明 (標準)";
            this.mnuView3.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // mnuView4
            // 
            this.mnuView4.Name = "mnuView4";
            this.mnuView4.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuView4.Size = new System.Drawing.Size(185, 22);
            this.mnuView4.Text = "不透明度: Up";
            this.mnuView4.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // mnuView5
            // 
            this.mnuView5.Name = "mnuView5";
            this.mnuView5.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuView5.Size = new System.Drawing.Size(185, 22);
            this.mnuView5.Text = "不透明度: Down";
            this.mnuView5.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // mnuView6
            // 
            this.mnuView6.Name = "mnuView6";
            this.mnuView6.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F7)));
            this.mnuView6.Size = new System.Drawing.Size(185, 22);
            this.mnuView6.Text = "透明";
            this.mnuView6.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // mnuView7
            // 
            this.mnuView7.Name = "mnuView7";
            this.mnuView7.Size = new System.Drawing.Size(185, 22);
            this.mnuView7.Text = "ヒントを非表示";
            this.mnuView7.Click += new System.EventHandler(this.MnuView0_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp0});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(62, 20);
            this.mnuHelp.Text = "ヘルプ(&H)";
            // 
            // mnuHelp0
            // 
            this.mnuHelp0.Name = "mnuHelp0";
            this.mnuHelp0.Size = new System.Drawing.Size(145, 22);
            this.mnuHelp0.Text = "バージョン情報...";
            this.mnuHelp0.Click += new System.EventHandler(this.MnuHelp0_Click);
            // 
            // stsApp
            // 
            this.stsApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsConnection,
            this.stsError,
            this.stsInterval,
            this.stsTime,
            this.stsSetting});
            this.stsApp.Location = new System.Drawing.Point(0, 347);
            this.stsApp.Name = "stsApp";
            this.stsApp.Size = new System.Drawing.Size(592, 22);
            this.stsApp.TabIndex = 4;
            this.stsApp.Text = "statusStrip1";
            // 
            // stsConnection
            // 
            this.stsConnection.AutoSize = false;
            this.stsConnection.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stsConnection.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.stsConnection.DoubleClickEnabled = true;
            this.stsConnection.Name = "stsConnection";
            this.stsConnection.Size = new System.Drawing.Size(68, 17);
            this.stsConnection.Text = "通信停止";
            this.stsConnection.DoubleClick += new System.EventHandler(this.StsConnection_DoubleClick);
            // 
            // stsError
            // 
            this.stsError.AutoSize = false;
            this.stsError.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stsError.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.stsError.DoubleClickEnabled = true;
            this.stsError.Name = "stsError";
            this.stsError.Size = new System.Drawing.Size(160, 17);
            this.stsError.Text = " エラーコード： ---";
            this.stsError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stsError.DoubleClick += new System.EventHandler(this.StsError_DoubleClick);
            // 
            // stsInterval
            // 
            this.stsInterval.AutoSize = false;
            this.stsInterval.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stsInterval.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.stsInterval.DoubleClickEnabled = true;
            this.stsInterval.Name = "stsInterval";
            this.stsInterval.Size = new System.Drawing.Size(60, 17);
            this.stsInterval.Text = "500ms";
            this.stsInterval.DoubleClick += new System.EventHandler(this.StsInterval_DoubleClick);
            // 
            // stsTime
            // 
            this.stsTime.AutoSize = false;
            this.stsTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stsTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.stsTime.Name = "stsTime";
            this.stsTime.Size = new System.Drawing.Size(60, 17);
            this.stsTime.Text = "---";
            // 
            // stsSetting
            // 
            this.stsSetting.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.stsSetting.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.stsSetting.DoubleClickEnabled = true;
            this.stsSetting.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.stsSetting.Name = "stsSetting";
            this.stsSetting.Size = new System.Drawing.Size(143, 17);
            this.stsSetting.Text = "三菱 TCP 192.168.1.1:5000";
            this.stsSetting.DoubleClick += new System.EventHandler(this.StsSetting_DoubleClick);
            // 
            // pnvSetting
            // 
            this.pnvSetting.Controls.Add(this.grpFormat);
            this.pnvSetting.Controls.Add(this.grpByteOrder);
            this.pnvSetting.Controls.Add(this.chkType9);
            this.pnvSetting.Controls.Add(this.chkType8);
            this.pnvSetting.Controls.Add(this.chkType7);
            this.pnvSetting.Controls.Add(this.chkType6);
            this.pnvSetting.Controls.Add(this.chkType3);
            this.pnvSetting.Controls.Add(this.chkType5);
            this.pnvSetting.Controls.Add(this.chkType2);
            this.pnvSetting.Controls.Add(this.chkType4);
            this.pnvSetting.Controls.Add(this.chkType1);
            this.pnvSetting.Controls.Add(this.chkType0);
            this.pnvSetting.Controls.Add(this.txtSize);
            this.pnvSetting.Controls.Add(this.label2);
            this.pnvSetting.Controls.Add(this.label1);
            this.pnvSetting.Controls.Add(this.txtDevice);
            this.pnvSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnvSetting.Location = new System.Drawing.Point(0, 24);
            this.pnvSetting.Name = "pnvSetting";
            this.pnvSetting.Size = new System.Drawing.Size(140, 323);
            this.pnvSetting.TabIndex = 0;
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.rdoExp);
            this.grpFormat.Controls.Add(this.rdoDecimal);
            this.grpFormat.Controls.Add(this.rdoUnspec);
            this.grpFormat.Location = new System.Drawing.Point(72, 232);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(60, 88);
            this.grpFormat.TabIndex = 0;
            this.grpFormat.TabStop = false;
            // 
            // rdoExp
            // 
            this.rdoExp.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoExp.Location = new System.Drawing.Point(8, 60);
            this.rdoExp.Name = "rdoExp";
            this.rdoExp.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.rdoExp.Size = new System.Drawing.Size(44, 20);
            this.rdoExp.TabIndex = 16;
            this.rdoExp.Text = "指数";
            this.rdoExp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.rdoExp, "指数形式で表示");
            this.rdoExp.UseVisualStyleBackColor = true;
            // 
            // rdoDecimal
            // 
            this.rdoDecimal.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoDecimal.Location = new System.Drawing.Point(8, 36);
            this.rdoDecimal.Name = "rdoDecimal";
            this.rdoDecimal.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.rdoDecimal.Size = new System.Drawing.Size(44, 20);
            this.rdoDecimal.TabIndex = 15;
            this.rdoDecimal.Text = "小数";
            this.rdoDecimal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.rdoDecimal, "小数形式で表示");
            this.rdoDecimal.UseVisualStyleBackColor = true;
            // 
            // rdoUnspec
            // 
            this.rdoUnspec.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoUnspec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rdoUnspec.Checked = true;
            this.rdoUnspec.Location = new System.Drawing.Point(8, 12);
            this.rdoUnspec.Name = "rdoUnspec";
            this.rdoUnspec.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rdoUnspec.Size = new System.Drawing.Size(44, 20);
            this.rdoUnspec.TabIndex = 14;
            this.rdoUnspec.TabStop = true;
            this.rdoUnspec.Text = "---";
            this.rdoUnspec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.rdoUnspec, "指定なし");
            this.rdoUnspec.UseVisualStyleBackColor = false;
            // 
            // grpByteOrder
            // 
            this.grpByteOrder.Controls.Add(this.rdoHL);
            this.grpByteOrder.Controls.Add(this.rdoLH);
            this.grpByteOrder.Location = new System.Drawing.Point(72, 160);
            this.grpByteOrder.Name = "grpByteOrder";
            this.grpByteOrder.Size = new System.Drawing.Size(60, 72);
            this.grpByteOrder.TabIndex = 0;
            this.grpByteOrder.TabStop = false;
            // 
            // rdoHL
            // 
            this.rdoHL.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoHL.Location = new System.Drawing.Point(8, 40);
            this.rdoHL.Name = "rdoHL";
            this.rdoHL.SelectionColor = System.Drawing.Color.Orange;
            this.rdoHL.Size = new System.Drawing.Size(44, 24);
            this.rdoHL.TabIndex = 11;
            this.rdoHL.Text = "H→L";
            this.rdoHL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.rdoHL, "上位→下位バイトの順");
            this.rdoHL.UseVisualStyleBackColor = true;
            // 
            // rdoLH
            // 
            this.rdoLH.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoLH.BackColor = System.Drawing.Color.Yellow;
            this.rdoLH.Checked = true;
            this.rdoLH.Location = new System.Drawing.Point(8, 12);
            this.rdoLH.Name = "rdoLH";
            this.rdoLH.SelectionColor = System.Drawing.Color.Yellow;
            this.rdoLH.Size = new System.Drawing.Size(44, 24);
            this.rdoLH.TabIndex = 10;
            this.rdoLH.TabStop = true;
            this.rdoLH.Text = "L→H";
            this.rdoLH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.rdoLH, "下位→上位バイトの順");
            this.rdoLH.UseVisualStyleBackColor = false;
            // 
            // chkType9
            // 
            this.chkType9.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType9.Location = new System.Drawing.Point(8, 280);
            this.chkType9.Name = "chkType9";
            this.chkType9.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType9.Size = new System.Drawing.Size(60, 24);
            this.chkType9.TabIndex = 13;
            this.chkType9.Text = "DOUBLE";
            this.chkType9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType9, "倍精度浮動小数(4ワード)");
            this.chkType9.UseVisualStyleBackColor = true;
            this.chkType9.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType8
            // 
            this.chkType8.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType8.Location = new System.Drawing.Point(8, 252);
            this.chkType8.Name = "chkType8";
            this.chkType8.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType8.Size = new System.Drawing.Size(60, 24);
            this.chkType8.TabIndex = 12;
            this.chkType8.Text = "FLOAT";
            this.chkType8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType8, "単精度浮動小数(2ワード)");
            this.chkType8.UseVisualStyleBackColor = true;
            this.chkType8.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType7
            // 
            this.chkType7.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType7.Location = new System.Drawing.Point(8, 184);
            this.chkType7.Name = "chkType7";
            this.chkType7.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType7.Size = new System.Drawing.Size(60, 24);
            this.chkType7.TabIndex = 9;
            this.chkType7.Text = "ASCII";
            this.chkType7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType7, "アスキー文字列表示");
            this.chkType7.UseVisualStyleBackColor = true;
            this.chkType7.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType6
            // 
            this.chkType6.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType6.Location = new System.Drawing.Point(72, 136);
            this.chkType6.Name = "chkType6";
            this.chkType6.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType6.Size = new System.Drawing.Size(60, 24);
            this.chkType6.TabIndex = 8;
            this.chkType6.Text = "HEX32";
            this.chkType6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType6, "16進数表示(2ワード)");
            this.chkType6.UseVisualStyleBackColor = true;
            this.chkType6.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType3
            // 
            this.chkType3.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType3.Location = new System.Drawing.Point(8, 136);
            this.chkType3.Name = "chkType3";
            this.chkType3.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType3.Size = new System.Drawing.Size(60, 24);
            this.chkType3.TabIndex = 5;
            this.chkType3.Text = "HEX16";
            this.chkType3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType3, "16進数表示(1ワード)");
            this.chkType3.UseVisualStyleBackColor = true;
            this.chkType3.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType5
            // 
            this.chkType5.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType5.Location = new System.Drawing.Point(72, 112);
            this.chkType5.Name = "chkType5";
            this.chkType5.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType5.Size = new System.Drawing.Size(60, 24);
            this.chkType5.TabIndex = 7;
            this.chkType5.Text = "UINT32";
            this.chkType5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType5, "符号無32ビット整数(2ワード)");
            this.chkType5.UseVisualStyleBackColor = true;
            this.chkType5.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType2
            // 
            this.chkType2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType2.Location = new System.Drawing.Point(8, 112);
            this.chkType2.Name = "chkType2";
            this.chkType2.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType2.Size = new System.Drawing.Size(60, 24);
            this.chkType2.TabIndex = 4;
            this.chkType2.Text = "UINT16";
            this.chkType2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType2, "符号無16ビット整数(1ワード)");
            this.chkType2.UseVisualStyleBackColor = true;
            this.chkType2.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType4
            // 
            this.chkType4.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType4.Location = new System.Drawing.Point(72, 88);
            this.chkType4.Name = "chkType4";
            this.chkType4.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType4.Size = new System.Drawing.Size(60, 24);
            this.chkType4.TabIndex = 6;
            this.chkType4.Text = "INT32";
            this.chkType4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType4, "符号付32ビット整数(2ワード)");
            this.chkType4.UseVisualStyleBackColor = true;
            this.chkType4.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType1
            // 
            this.chkType1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType1.Location = new System.Drawing.Point(8, 88);
            this.chkType1.Name = "chkType1";
            this.chkType1.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType1.Size = new System.Drawing.Size(60, 24);
            this.chkType1.TabIndex = 3;
            this.chkType1.Text = "INT16";
            this.chkType1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType1, "符号付16ビット整数(1ワード)");
            this.chkType1.UseVisualStyleBackColor = true;
            this.chkType1.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // chkType0
            // 
            this.chkType0.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType0.Location = new System.Drawing.Point(8, 60);
            this.chkType0.Name = "chkType0";
            this.chkType0.SelectionColor = System.Drawing.Color.Cyan;
            this.chkType0.Size = new System.Drawing.Size(60, 24);
            this.chkType0.TabIndex = 2;
            this.chkType0.Text = "BIT";
            this.chkType0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipApp.SetToolTip(this.chkType0, "ビット単位表示");
            this.chkType0.UseVisualStyleBackColor = true;
            this.chkType0.CheckedChanged += new System.EventHandler(this.ChkType0_CheckedChanged);
            // 
            // txtSize
            // 
            this.txtSize.IMaximum = ((long)(4096));
            this.txtSize.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSize.IMinimum = ((long)(1));
            this.txtSize.Location = new System.Drawing.Point(56, 32);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(76, 19);
            this.txtSize.TabIndex = 1;
            this.txtSize.Text = "100";
            this.tipApp.SetToolTip(this.txtSize, "ワード単位の点数");
            this.txtSize.UMinimum = ((ulong)(0u));
            this.txtSize.TextChanged += new System.EventHandler(this.TxtSize_TextChanged);
            this.txtSize.Leave += new System.EventHandler(this.TxtSize_Leave);
            this.txtSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSize_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "点数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "デバイス";
            // 
            // tmrComm
            // 
            this.tmrComm.Interval = 500;
            this.tmrComm.Tick += new System.EventHandler(this.TmrComm_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(592, 369);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.pnvSetting);
            this.Controls.Add(this.stsApp);
            this.Controls.Add(this.mnuApp);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuApp;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PLC Device Monitor";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.mnuApp.ResumeLayout(false);
            this.mnuApp.PerformLayout();
            this.stsApp.ResumeLayout(false);
            this.stsApp.PerformLayout();
            this.pnvSetting.ResumeLayout(false);
            this.pnvSetting.PerformLayout();
            this.grpFormat.ResumeLayout(false);
            this.grpByteOrder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtDevice;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.MenuStrip mnuApp;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFile0;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit0;
        private System.Windows.Forms.ToolStripSeparator sepEdit0;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit1;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit2;
        private System.Windows.Forms.ToolStripSeparator sepEdit1;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit3;
        private System.Windows.Forms.StatusStrip stsApp;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuView0;
        private System.Windows.Forms.ToolStripSeparator sepView0;
        private System.Windows.Forms.ToolStripMenuItem mnuView1;
        private System.Windows.Forms.ToolStripMenuItem mnuView2;
        private System.Windows.Forms.ToolStripSeparator sepView1;
        private System.Windows.Forms.ToolStripMenuItem mnuView3;
        private System.Windows.Forms.ToolStripMenuItem mnuView5;
        private System.Windows.Forms.ToolStripMenuItem mnuView4;
        private System.Windows.Forms.ToolStripMenuItem mnuView6;
        private System.Windows.Forms.ToolStripStatusLabel stsConnection;
        private System.Windows.Forms.ToolStripStatusLabel stsError;
        private System.Windows.Forms.ToolStripStatusLabel stsInterval;
        private System.Windows.Forms.ToolStripStatusLabel stsTime;
        private System.Windows.Forms.ToolStripStatusLabel stsSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuView2_0;
        private System.Windows.Forms.ToolStripMenuItem mnuView2_1;
        private System.Windows.Forms.ToolStripMenuItem mnuView2_2;
        private System.Windows.Forms.ToolStripMenuItem mnuView2_3;
        private System.Windows.Forms.ToolStripMenuItem mnuView2_4;
        private System.Windows.Forms.Panel pnvSetting;
        private PLCLib.UpDownTextBox txtSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpByteOrder;
        private PLCLib.UnselectRadioButton rdoHL;
        private PLCLib.UnselectRadioButton rdoLH;
        private PLCLib.UnselectCheckButton chkType9;
        private PLCLib.UnselectCheckButton chkType8;
        private PLCLib.UnselectCheckButton chkType7;
        private PLCLib.UnselectCheckButton chkType6;
        private PLCLib.UnselectCheckButton chkType3;
        private PLCLib.UnselectCheckButton chkType5;
        private PLCLib.UnselectCheckButton chkType2;
        private PLCLib.UnselectCheckButton chkType4;
        private PLCLib.UnselectCheckButton chkType1;
        private PLCLib.UnselectCheckButton chkType0;
        private System.Windows.Forms.GroupBox grpFormat;
        private PLCLib.UnselectRadioButton rdoExp;
        private PLCLib.UnselectRadioButton rdoDecimal;
        private PLCLib.UnselectRadioButton rdoUnspec;
        private System.Windows.Forms.ToolTip tipApp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuView7;
        private System.Windows.Forms.Timer tmrComm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInt16;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUint16;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHex16;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInt32;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUint32;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHex32;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAsc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFloat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDouble;
        private System.Windows.Forms.ToolStripSeparator sepEdit2;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit4;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp0;
    }
}
