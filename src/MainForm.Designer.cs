namespace ST630
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support. The texts come from MainForm.resx when Culture is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBoxIdentification = new System.Windows.Forms.GroupBox();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.labelFirmwareValue = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelModelValue = new System.Windows.Forms.Label();
            this.communicationError = new System.Windows.Forms.Label();
            this.groupBoxFlags = new System.Windows.Forms.GroupBox();
            this.labelFlagsValue = new System.Windows.Forms.Label();
            this.groupBoxReturn = new System.Windows.Forms.GroupBox();
            this.labelBatchNumber = new System.Windows.Forms.Label();
            this.textBoxBatchNumber = new System.Windows.Forms.TextBox();
            this.labelRAN = new System.Windows.Forms.Label();
            this.textBoxRAN = new System.Windows.Forms.TextBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.groupBoxFaults = new System.Windows.Forms.GroupBox();
            this.stateDegradedChamber = new ST630.StateIndicator();
            this.stateCorruptedCalibartion = new ST630.StateIndicator();
            this.stateLowBattery = new ST630.StateIndicator();
            this.stateHighImpedanceBattery = new ST630.StateIndicator();
            this.stateTemperatureDiode = new ST630.StateIndicator();
            this.stateThermoptek = new ST630.StateIndicator();
            this.stateRadioModule = new ST630.StateIndicator();
            this.stateRedioModuleBattery = new ST630.StateIndicator();
            this.stateMicrocontroller = new ST630.StateIndicator();
            this.tableLayoutPanelMeters = new System.Windows.Forms.TableLayoutPanel();
            this.reflectionTreshold = new ST630.MeterIndicator();
            this.thermoptekVoltage = new ST630.MeterIndicator();
            this.IRCurrent = new ST630.MeterIndicator();
            this.smokeThreshold = new ST630.MeterIndicator();
            this.batteryVoltage = new ST630.MeterIndicator();
            this.smokeLevel = new ST630.MeterIndicator();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this.groupBoxAlarmHistory = new System.Windows.Forms.GroupBox();
            this.dataGridViewAlarms = new System.Windows.Forms.DataGridView();
            this.ColumnAlarmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAlarmSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxFaultHistory = new System.Windows.Forms.GroupBox();
            this.dataGridViewFaults = new System.Windows.Forms.DataGridView();
            this.ColumnFault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFaultTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxActivations = new System.Windows.Forms.GroupBox();
            this.listBoxActivations = new System.Windows.Forms.ListBox();
            this.groupBoxSelfTests = new System.Windows.Forms.GroupBox();
            this.listBoxSelfTests = new System.Windows.Forms.ListBox();
            this.groupBoxCounters = new System.Windows.Forms.GroupBox();
            this.labelSelfTestCount = new System.Windows.Forms.Label();
            this.labelSelfTestCountValue = new System.Windows.Forms.Label();
            this.labelHoursSinceManufacture = new System.Windows.Forms.Label();
            this.labelHoursSinceManufactureValue = new System.Windows.Forms.Label();
            this.labelEstimatedProductionDate = new System.Windows.Forms.Label();
            this.labelEstimatedProductionDateValue = new System.Windows.Forms.Label();
            this.labelProductionDate = new System.Windows.Forms.Label();
            this.labelProductionDateValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaults)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxIdentification.SuspendLayout();
            this.groupBoxFlags.SuspendLayout();
            this.groupBoxReturn.SuspendLayout();
            this.groupBoxFaults.SuspendLayout();
            this.tableLayoutPanelMeters.SuspendLayout();
            this.tabPageDetails.SuspendLayout();
            this.groupBoxAlarmHistory.SuspendLayout();
            this.groupBoxFaultHistory.SuspendLayout();
            this.groupBoxActivations.SuspendLayout();
            this.groupBoxSelfTests.SuspendLayout();
            this.groupBoxCounters.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(950, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.languageToolStripMenuItem});
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.readToolStripMenuItem,
                this.openToolStripMenuItem,
                this.saveToolStripMenuItem,
                this.printToolStripMenuItem});
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.englishToolStripMenuItem,
                this.deutschToolStripMenuItem});
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(950, 676);
            this.tabControl.TabIndex = 1;
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Controls.Add(this.tabPageDetails);
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Size = new System.Drawing.Size(942, 650);
            this.tabPageStatus.TabIndex = 2;
            this.tabPageStatus.Controls.Add(this.groupBoxIdentification);
            this.tabPageStatus.Controls.Add(this.groupBoxFlags);
            this.tabPageStatus.Controls.Add(this.groupBoxReturn);
            this.tabPageStatus.Controls.Add(this.groupBoxFaults);
            this.tabPageStatus.Controls.Add(this.tableLayoutPanelMeters);
            // 
            // groupBoxIdentification
            // 
            this.groupBoxIdentification.Location = new System.Drawing.Point(8, 8);
            this.groupBoxIdentification.Name = "groupBoxIdentification";
            this.groupBoxIdentification.Size = new System.Drawing.Size(300, 130);
            this.groupBoxIdentification.TabIndex = 3;
            this.groupBoxIdentification.Controls.Add(this.labelFirmware);
            this.groupBoxIdentification.Controls.Add(this.labelFirmwareValue);
            this.groupBoxIdentification.Controls.Add(this.labelSerialNumber);
            this.groupBoxIdentification.Controls.Add(this.labelSerialNumberValue);
            this.groupBoxIdentification.Controls.Add(this.labelModel);
            this.groupBoxIdentification.Controls.Add(this.labelModelValue);
            this.groupBoxIdentification.Controls.Add(this.communicationError);
            // 
            // labelFirmware
            // 
            this.labelFirmware.Location = new System.Drawing.Point(12, 24);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(110, 20);
            this.labelFirmware.TabIndex = 4;
            // 
            // labelFirmwareValue
            // 
            this.labelFirmwareValue.Location = new System.Drawing.Point(130, 24);
            this.labelFirmwareValue.Name = "labelFirmwareValue";
            this.labelFirmwareValue.Size = new System.Drawing.Size(160, 20);
            this.labelFirmwareValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelFirmwareValue.TabIndex = 5;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Location = new System.Drawing.Point(12, 48);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(110, 20);
            this.labelSerialNumber.TabIndex = 6;
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.Location = new System.Drawing.Point(130, 48);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.Size = new System.Drawing.Size(160, 20);
            this.labelSerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSerialNumberValue.TabIndex = 7;
            // 
            // labelModel
            // 
            this.labelModel.Location = new System.Drawing.Point(12, 72);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(110, 20);
            this.labelModel.TabIndex = 8;
            // 
            // labelModelValue
            // 
            this.labelModelValue.Location = new System.Drawing.Point(130, 72);
            this.labelModelValue.Name = "labelModelValue";
            this.labelModelValue.Size = new System.Drawing.Size(160, 20);
            this.labelModelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelModelValue.TabIndex = 9;
            // 
            // communicationError
            // 
            this.communicationError.Location = new System.Drawing.Point(12, 100);
            this.communicationError.Name = "communicationError";
            this.communicationError.Size = new System.Drawing.Size(280, 20);
            this.communicationError.ForeColor = System.Drawing.Color.Red;
            this.communicationError.TabIndex = 10;
            // 
            // groupBoxFlags
            // 
            this.groupBoxFlags.Location = new System.Drawing.Point(8, 146);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new System.Drawing.Size(300, 190);
            this.groupBoxFlags.TabIndex = 11;
            this.groupBoxFlags.Controls.Add(this.labelFlagsValue);
            // 
            // labelFlagsValue
            // 
            this.labelFlagsValue.Location = new System.Drawing.Point(12, 24);
            this.labelFlagsValue.Name = "labelFlagsValue";
            this.labelFlagsValue.Size = new System.Drawing.Size(280, 156);
            this.labelFlagsValue.TabIndex = 12;
            // 
            // groupBoxReturn
            // 
            this.groupBoxReturn.Location = new System.Drawing.Point(8, 344);
            this.groupBoxReturn.Name = "groupBoxReturn";
            this.groupBoxReturn.Size = new System.Drawing.Size(300, 270);
            this.groupBoxReturn.TabIndex = 13;
            this.groupBoxReturn.Controls.Add(this.labelBatchNumber);
            this.groupBoxReturn.Controls.Add(this.textBoxBatchNumber);
            this.groupBoxReturn.Controls.Add(this.labelRAN);
            this.groupBoxReturn.Controls.Add(this.textBoxRAN);
            this.groupBoxReturn.Controls.Add(this.textBoxComment);
            // 
            // labelBatchNumber
            // 
            this.labelBatchNumber.Location = new System.Drawing.Point(12, 28);
            this.labelBatchNumber.Name = "labelBatchNumber";
            this.labelBatchNumber.Size = new System.Drawing.Size(104, 20);
            this.labelBatchNumber.TabIndex = 14;
            // 
            // textBoxBatchNumber
            // 
            this.textBoxBatchNumber.Location = new System.Drawing.Point(120, 25);
            this.textBoxBatchNumber.Name = "textBoxBatchNumber";
            this.textBoxBatchNumber.Size = new System.Drawing.Size(168, 20);
            this.textBoxBatchNumber.TextChanged += new System.EventHandler(this.returnInfo_TextChanged);
            this.textBoxBatchNumber.TabIndex = 15;
            // 
            // labelRAN
            // 
            this.labelRAN.Location = new System.Drawing.Point(12, 56);
            this.labelRAN.Name = "labelRAN";
            this.labelRAN.Size = new System.Drawing.Size(104, 20);
            this.labelRAN.TabIndex = 16;
            // 
            // textBoxRAN
            // 
            this.textBoxRAN.Location = new System.Drawing.Point(120, 53);
            this.textBoxRAN.Name = "textBoxRAN";
            this.textBoxRAN.Size = new System.Drawing.Size(168, 20);
            this.textBoxRAN.TextChanged += new System.EventHandler(this.returnInfo_TextChanged);
            this.textBoxRAN.TabIndex = 17;
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(12, 84);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(276, 174);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.TextChanged += new System.EventHandler(this.returnInfo_TextChanged);
            this.textBoxComment.TabIndex = 18;
            // 
            // groupBoxFaults
            // 
            this.groupBoxFaults.Location = new System.Drawing.Point(316, 8);
            this.groupBoxFaults.Name = "groupBoxFaults";
            this.groupBoxFaults.Size = new System.Drawing.Size(230, 374);
            this.groupBoxFaults.TabIndex = 19;
            this.groupBoxFaults.Controls.Add(this.stateDegradedChamber);
            this.groupBoxFaults.Controls.Add(this.stateCorruptedCalibartion);
            this.groupBoxFaults.Controls.Add(this.stateLowBattery);
            this.groupBoxFaults.Controls.Add(this.stateHighImpedanceBattery);
            this.groupBoxFaults.Controls.Add(this.stateTemperatureDiode);
            this.groupBoxFaults.Controls.Add(this.stateThermoptek);
            this.groupBoxFaults.Controls.Add(this.stateRadioModule);
            this.groupBoxFaults.Controls.Add(this.stateRedioModuleBattery);
            this.groupBoxFaults.Controls.Add(this.stateMicrocontroller);
            // 
            // stateDegradedChamber
            // 
            this.stateDegradedChamber.Location = new System.Drawing.Point(10, 22);
            this.stateDegradedChamber.Name = "stateDegradedChamber";
            this.stateDegradedChamber.Size = new System.Drawing.Size(210, 38);
            this.stateDegradedChamber.TabIndex = 20;
            // 
            // stateCorruptedCalibartion
            // 
            this.stateCorruptedCalibartion.Location = new System.Drawing.Point(10, 60);
            this.stateCorruptedCalibartion.Name = "stateCorruptedCalibartion";
            this.stateCorruptedCalibartion.Size = new System.Drawing.Size(210, 38);
            this.stateCorruptedCalibartion.TabIndex = 21;
            // 
            // stateLowBattery
            // 
            this.stateLowBattery.Location = new System.Drawing.Point(10, 98);
            this.stateLowBattery.Name = "stateLowBattery";
            this.stateLowBattery.Size = new System.Drawing.Size(210, 38);
            this.stateLowBattery.TabIndex = 22;
            // 
            // stateHighImpedanceBattery
            // 
            this.stateHighImpedanceBattery.Location = new System.Drawing.Point(10, 136);
            this.stateHighImpedanceBattery.Name = "stateHighImpedanceBattery";
            this.stateHighImpedanceBattery.Size = new System.Drawing.Size(210, 38);
            this.stateHighImpedanceBattery.TabIndex = 23;
            // 
            // stateTemperatureDiode
            // 
            this.stateTemperatureDiode.Location = new System.Drawing.Point(10, 174);
            this.stateTemperatureDiode.Name = "stateTemperatureDiode";
            this.stateTemperatureDiode.Size = new System.Drawing.Size(210, 38);
            this.stateTemperatureDiode.TabIndex = 24;
            // 
            // stateThermoptek
            // 
            this.stateThermoptek.Location = new System.Drawing.Point(10, 212);
            this.stateThermoptek.Name = "stateThermoptek";
            this.stateThermoptek.Size = new System.Drawing.Size(210, 38);
            this.stateThermoptek.TabIndex = 25;
            // 
            // stateRadioModule
            // 
            this.stateRadioModule.Location = new System.Drawing.Point(10, 250);
            this.stateRadioModule.Name = "stateRadioModule";
            this.stateRadioModule.Size = new System.Drawing.Size(210, 38);
            this.stateRadioModule.TabIndex = 26;
            // 
            // stateRedioModuleBattery
            // 
            this.stateRedioModuleBattery.Location = new System.Drawing.Point(10, 288);
            this.stateRedioModuleBattery.Name = "stateRedioModuleBattery";
            this.stateRedioModuleBattery.Size = new System.Drawing.Size(210, 38);
            this.stateRedioModuleBattery.TabIndex = 27;
            // 
            // stateMicrocontroller
            // 
            this.stateMicrocontroller.Location = new System.Drawing.Point(10, 326);
            this.stateMicrocontroller.Name = "stateMicrocontroller";
            this.stateMicrocontroller.Size = new System.Drawing.Size(210, 38);
            this.stateMicrocontroller.TabIndex = 28;
            // 
            // tableLayoutPanelMeters
            // 
            this.tableLayoutPanelMeters.ColumnCount = 2;
            this.tableLayoutPanelMeters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeters.Location = new System.Drawing.Point(554, 8);
            this.tableLayoutPanelMeters.Name = "tableLayoutPanelMeters";
            this.tableLayoutPanelMeters.Size = new System.Drawing.Size(380, 630);
            this.tableLayoutPanelMeters.TabIndex = 29;
            this.tableLayoutPanelMeters.RowCount = 3;
            this.tableLayoutPanelMeters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMeters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMeters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMeters.Controls.Add(this.reflectionTreshold, 0, 0);
            this.tableLayoutPanelMeters.Controls.Add(this.thermoptekVoltage, 1, 0);
            this.tableLayoutPanelMeters.Controls.Add(this.IRCurrent, 0, 1);
            this.tableLayoutPanelMeters.Controls.Add(this.smokeThreshold, 1, 1);
            this.tableLayoutPanelMeters.Controls.Add(this.batteryVoltage, 0, 2);
            this.tableLayoutPanelMeters.Controls.Add(this.smokeLevel, 1, 2);
            // 
            // reflectionTreshold
            // 
            this.reflectionTreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reflectionTreshold.MaxValue = 1000F;
            this.reflectionTreshold.MinValue = 0F;
            this.reflectionTreshold.Location = new System.Drawing.Point(0, 0);
            this.reflectionTreshold.Name = "reflectionTreshold";
            this.reflectionTreshold.Size = new System.Drawing.Size(190, 210);
            this.reflectionTreshold.TabIndex = 30;
            this.reflectionTreshold.Tag = "RT";
            this.reflectionTreshold.TitleTwo = "";
            // 
            // thermoptekVoltage
            // 
            this.thermoptekVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thermoptekVoltage.MaxValue = 5F;
            this.thermoptekVoltage.MinValue = 0F;
            this.thermoptekVoltage.Location = new System.Drawing.Point(0, 0);
            this.thermoptekVoltage.Name = "thermoptekVoltage";
            this.thermoptekVoltage.Size = new System.Drawing.Size(190, 210);
            this.thermoptekVoltage.TabIndex = 31;
            this.thermoptekVoltage.Tag = "TV";
            this.thermoptekVoltage.TitleTwo = "(V)";
            // 
            // IRCurrent
            // 
            this.IRCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IRCurrent.MaxValue = 1000F;
            this.IRCurrent.MinValue = 0F;
            this.IRCurrent.Location = new System.Drawing.Point(0, 0);
            this.IRCurrent.Name = "IRCurrent";
            this.IRCurrent.Size = new System.Drawing.Size(190, 210);
            this.IRCurrent.TabIndex = 32;
            this.IRCurrent.Tag = "IR";
            this.IRCurrent.TitleTwo = "";
            // 
            // smokeThreshold
            // 
            this.smokeThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smokeThreshold.MaxValue = 1000F;
            this.smokeThreshold.MinValue = 0F;
            this.smokeThreshold.Location = new System.Drawing.Point(0, 0);
            this.smokeThreshold.Name = "smokeThreshold";
            this.smokeThreshold.Size = new System.Drawing.Size(190, 210);
            this.smokeThreshold.TabIndex = 33;
            this.smokeThreshold.Tag = "ST";
            this.smokeThreshold.TitleTwo = "";
            // 
            // batteryVoltage
            // 
            this.batteryVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batteryVoltage.MaxValue = 4F;
            this.batteryVoltage.MinValue = 2F;
            this.batteryVoltage.Location = new System.Drawing.Point(0, 0);
            this.batteryVoltage.Name = "batteryVoltage";
            this.batteryVoltage.Size = new System.Drawing.Size(190, 210);
            this.batteryVoltage.TabIndex = 34;
            this.batteryVoltage.Tag = "BV";
            this.batteryVoltage.TitleTwo = "(V)";
            // 
            // smokeLevel
            // 
            this.smokeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smokeLevel.MaxValue = 255F;
            this.smokeLevel.MinValue = 0F;
            this.smokeLevel.Location = new System.Drawing.Point(0, 0);
            this.smokeLevel.Name = "smokeLevel";
            this.smokeLevel.Size = new System.Drawing.Size(190, 210);
            this.smokeLevel.TabIndex = 35;
            this.smokeLevel.Tag = "SL";
            this.smokeLevel.TitleTwo = "";
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Size = new System.Drawing.Size(942, 650);
            this.tabPageDetails.TabIndex = 36;
            this.tabPageDetails.Controls.Add(this.groupBoxAlarmHistory);
            this.tabPageDetails.Controls.Add(this.groupBoxFaultHistory);
            this.tabPageDetails.Controls.Add(this.groupBoxActivations);
            this.tabPageDetails.Controls.Add(this.groupBoxSelfTests);
            this.tabPageDetails.Controls.Add(this.groupBoxCounters);
            // 
            // groupBoxAlarmHistory
            // 
            this.groupBoxAlarmHistory.Location = new System.Drawing.Point(8, 8);
            this.groupBoxAlarmHistory.Name = "groupBoxAlarmHistory";
            this.groupBoxAlarmHistory.Size = new System.Drawing.Size(460, 300);
            this.groupBoxAlarmHistory.TabIndex = 37;
            this.groupBoxAlarmHistory.Controls.Add(this.dataGridViewAlarms);
            // 
            // dataGridViewAlarms
            // 
            this.dataGridViewAlarms.AllowUserToAddRows = false;
            this.dataGridViewAlarms.AllowUserToDeleteRows = false;
            this.dataGridViewAlarms.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAlarms.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewAlarms.Name = "dataGridViewAlarms";
            this.dataGridViewAlarms.Size = new System.Drawing.Size(454, 281);
            this.dataGridViewAlarms.ReadOnly = true;
            this.dataGridViewAlarms.RowHeadersVisible = false;
            this.dataGridViewAlarms.TabIndex = 38;
            this.dataGridViewAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnAlarmType,
                this.ColumnAlarmSource,
                this.ColumnAlarmTime});
            // 
            // ColumnAlarmType
            // 
            this.ColumnAlarmType.Name = "ColumnAlarmType";
            this.ColumnAlarmType.ReadOnly = true;
            // 
            // ColumnAlarmSource
            // 
            this.ColumnAlarmSource.Name = "ColumnAlarmSource";
            this.ColumnAlarmSource.ReadOnly = true;
            // 
            // ColumnAlarmTime
            // 
            this.ColumnAlarmTime.Name = "ColumnAlarmTime";
            this.ColumnAlarmTime.ReadOnly = true;
            // 
            // groupBoxFaultHistory
            // 
            this.groupBoxFaultHistory.Location = new System.Drawing.Point(476, 8);
            this.groupBoxFaultHistory.Name = "groupBoxFaultHistory";
            this.groupBoxFaultHistory.Size = new System.Drawing.Size(460, 300);
            this.groupBoxFaultHistory.TabIndex = 39;
            this.groupBoxFaultHistory.Controls.Add(this.dataGridViewFaults);
            // 
            // dataGridViewFaults
            // 
            this.dataGridViewFaults.AllowUserToAddRows = false;
            this.dataGridViewFaults.AllowUserToDeleteRows = false;
            this.dataGridViewFaults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFaults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFaults.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewFaults.Name = "dataGridViewFaults";
            this.dataGridViewFaults.Size = new System.Drawing.Size(454, 281);
            this.dataGridViewFaults.ReadOnly = true;
            this.dataGridViewFaults.RowHeadersVisible = false;
            this.dataGridViewFaults.TabIndex = 40;
            this.dataGridViewFaults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnFault,
                this.ColumnFaultTime});
            // 
            // ColumnFault
            // 
            this.ColumnFault.Name = "ColumnFault";
            this.ColumnFault.ReadOnly = true;
            // 
            // ColumnFaultTime
            // 
            this.ColumnFaultTime.Name = "ColumnFaultTime";
            this.ColumnFaultTime.ReadOnly = true;
            // 
            // groupBoxActivations
            // 
            this.groupBoxActivations.Location = new System.Drawing.Point(8, 316);
            this.groupBoxActivations.Name = "groupBoxActivations";
            this.groupBoxActivations.Size = new System.Drawing.Size(226, 130);
            this.groupBoxActivations.TabIndex = 41;
            this.groupBoxActivations.Controls.Add(this.listBoxActivations);
            // 
            // listBoxActivations
            // 
            this.listBoxActivations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxActivations.Location = new System.Drawing.Point(3, 16);
            this.listBoxActivations.Name = "listBoxActivations";
            this.listBoxActivations.Size = new System.Drawing.Size(220, 111);
            this.listBoxActivations.TabIndex = 42;
            // 
            // groupBoxSelfTests
            // 
            this.groupBoxSelfTests.Location = new System.Drawing.Point(242, 316);
            this.groupBoxSelfTests.Name = "groupBoxSelfTests";
            this.groupBoxSelfTests.Size = new System.Drawing.Size(226, 130);
            this.groupBoxSelfTests.TabIndex = 43;
            this.groupBoxSelfTests.Controls.Add(this.listBoxSelfTests);
            // 
            // listBoxSelfTests
            // 
            this.listBoxSelfTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSelfTests.Location = new System.Drawing.Point(3, 16);
            this.listBoxSelfTests.Name = "listBoxSelfTests";
            this.listBoxSelfTests.Size = new System.Drawing.Size(220, 111);
            this.listBoxSelfTests.TabIndex = 44;
            // 
            // groupBoxCounters
            // 
            this.groupBoxCounters.Location = new System.Drawing.Point(476, 316);
            this.groupBoxCounters.Name = "groupBoxCounters";
            this.groupBoxCounters.Size = new System.Drawing.Size(460, 130);
            this.groupBoxCounters.TabIndex = 45;
            this.groupBoxCounters.Controls.Add(this.labelSelfTestCount);
            this.groupBoxCounters.Controls.Add(this.labelSelfTestCountValue);
            this.groupBoxCounters.Controls.Add(this.labelHoursSinceManufacture);
            this.groupBoxCounters.Controls.Add(this.labelHoursSinceManufactureValue);
            this.groupBoxCounters.Controls.Add(this.labelEstimatedProductionDate);
            this.groupBoxCounters.Controls.Add(this.labelEstimatedProductionDateValue);
            this.groupBoxCounters.Controls.Add(this.labelProductionDate);
            this.groupBoxCounters.Controls.Add(this.labelProductionDateValue);
            // 
            // labelSelfTestCount
            // 
            this.labelSelfTestCount.Location = new System.Drawing.Point(12, 24);
            this.labelSelfTestCount.Name = "labelSelfTestCount";
            this.labelSelfTestCount.Size = new System.Drawing.Size(200, 20);
            this.labelSelfTestCount.TabIndex = 46;
            // 
            // labelSelfTestCountValue
            // 
            this.labelSelfTestCountValue.Location = new System.Drawing.Point(216, 24);
            this.labelSelfTestCountValue.Name = "labelSelfTestCountValue";
            this.labelSelfTestCountValue.Size = new System.Drawing.Size(236, 20);
            this.labelSelfTestCountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSelfTestCountValue.TabIndex = 47;
            // 
            // labelHoursSinceManufacture
            // 
            this.labelHoursSinceManufacture.Location = new System.Drawing.Point(12, 48);
            this.labelHoursSinceManufacture.Name = "labelHoursSinceManufacture";
            this.labelHoursSinceManufacture.Size = new System.Drawing.Size(200, 20);
            this.labelHoursSinceManufacture.TabIndex = 48;
            // 
            // labelHoursSinceManufactureValue
            // 
            this.labelHoursSinceManufactureValue.Location = new System.Drawing.Point(216, 48);
            this.labelHoursSinceManufactureValue.Name = "labelHoursSinceManufactureValue";
            this.labelHoursSinceManufactureValue.Size = new System.Drawing.Size(236, 20);
            this.labelHoursSinceManufactureValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelHoursSinceManufactureValue.TabIndex = 49;
            // 
            // labelEstimatedProductionDate
            // 
            this.labelEstimatedProductionDate.Location = new System.Drawing.Point(12, 72);
            this.labelEstimatedProductionDate.Name = "labelEstimatedProductionDate";
            this.labelEstimatedProductionDate.Size = new System.Drawing.Size(200, 20);
            this.labelEstimatedProductionDate.TabIndex = 50;
            // 
            // labelEstimatedProductionDateValue
            // 
            this.labelEstimatedProductionDateValue.Location = new System.Drawing.Point(216, 72);
            this.labelEstimatedProductionDateValue.Name = "labelEstimatedProductionDateValue";
            this.labelEstimatedProductionDateValue.Size = new System.Drawing.Size(236, 20);
            this.labelEstimatedProductionDateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelEstimatedProductionDateValue.TabIndex = 51;
            // 
            // labelProductionDate
            // 
            this.labelProductionDate.Location = new System.Drawing.Point(12, 96);
            this.labelProductionDate.Name = "labelProductionDate";
            this.labelProductionDate.Size = new System.Drawing.Size(200, 20);
            this.labelProductionDate.TabIndex = 52;
            // 
            // labelProductionDateValue
            // 
            this.labelProductionDateValue.Location = new System.Drawing.Point(216, 96);
            this.labelProductionDateValue.Name = "labelProductionDateValue";
            this.labelProductionDateValue.Size = new System.Drawing.Size(236, 20);
            this.labelProductionDateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelProductionDateValue.TabIndex = 53;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 700);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaults)).EndInit();
            this.groupBoxCounters.ResumeLayout(false);
            this.groupBoxCounters.PerformLayout();
            this.groupBoxSelfTests.ResumeLayout(false);
            this.groupBoxActivations.ResumeLayout(false);
            this.groupBoxFaultHistory.ResumeLayout(false);
            this.groupBoxAlarmHistory.ResumeLayout(false);
            this.tabPageDetails.ResumeLayout(false);
            this.tableLayoutPanelMeters.ResumeLayout(false);
            this.groupBoxFaults.ResumeLayout(false);
            this.groupBoxReturn.ResumeLayout(false);
            this.groupBoxReturn.PerformLayout();
            this.groupBoxFlags.ResumeLayout(false);
            this.groupBoxIdentification.ResumeLayout(false);
            this.groupBoxIdentification.PerformLayout();
            this.tabPageStatus.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.GroupBox groupBoxIdentification;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Label labelFirmwareValue;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.Label labelSerialNumberValue;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.Label labelModelValue;
        private System.Windows.Forms.Label communicationError;
        private System.Windows.Forms.GroupBox groupBoxFlags;
        private System.Windows.Forms.Label labelFlagsValue;
        private System.Windows.Forms.GroupBox groupBoxReturn;
        private System.Windows.Forms.Label labelBatchNumber;
        private System.Windows.Forms.TextBox textBoxBatchNumber;
        private System.Windows.Forms.Label labelRAN;
        private System.Windows.Forms.TextBox textBoxRAN;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.GroupBox groupBoxFaults;
        private ST630.StateIndicator stateDegradedChamber;
        private ST630.StateIndicator stateCorruptedCalibartion;
        private ST630.StateIndicator stateLowBattery;
        private ST630.StateIndicator stateHighImpedanceBattery;
        private ST630.StateIndicator stateTemperatureDiode;
        private ST630.StateIndicator stateThermoptek;
        private ST630.StateIndicator stateRadioModule;
        private ST630.StateIndicator stateRedioModuleBattery;
        private ST630.StateIndicator stateMicrocontroller;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMeters;
        private ST630.MeterIndicator reflectionTreshold;
        private ST630.MeterIndicator thermoptekVoltage;
        private ST630.MeterIndicator IRCurrent;
        private ST630.MeterIndicator smokeThreshold;
        private ST630.MeterIndicator batteryVoltage;
        private ST630.MeterIndicator smokeLevel;
        private System.Windows.Forms.TabPage tabPageDetails;
        private System.Windows.Forms.GroupBox groupBoxAlarmHistory;
        private System.Windows.Forms.DataGridView dataGridViewAlarms;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAlarmType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAlarmSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAlarmTime;
        private System.Windows.Forms.GroupBox groupBoxFaultHistory;
        private System.Windows.Forms.DataGridView dataGridViewFaults;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFault;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFaultTime;
        private System.Windows.Forms.GroupBox groupBoxActivations;
        private System.Windows.Forms.ListBox listBoxActivations;
        private System.Windows.Forms.GroupBox groupBoxSelfTests;
        private System.Windows.Forms.ListBox listBoxSelfTests;
        private System.Windows.Forms.GroupBox groupBoxCounters;
        private System.Windows.Forms.Label labelSelfTestCount;
        private System.Windows.Forms.Label labelSelfTestCountValue;
        private System.Windows.Forms.Label labelHoursSinceManufacture;
        private System.Windows.Forms.Label labelHoursSinceManufactureValue;
        private System.Windows.Forms.Label labelEstimatedProductionDate;
        private System.Windows.Forms.Label labelEstimatedProductionDateValue;
        private System.Windows.Forms.Label labelProductionDate;
        private System.Windows.Forms.Label labelProductionDateValue;
    }
}
