namespace Config_RFM_RPT3
{
    partial class TabConfig
    {
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.rgNRipetitori = new DevExpress.XtraEditors.RadioGroup();
            this.diagramControl1 = new DevExpress.XtraDiagram.DiagramControl();
            this.btnStartStopConfig = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadConfig = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.pbBattery = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblbatteryDuration = new DevExpress.XtraEditors.LabelControl();
            this.spinBattCapacity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveCapacity = new DevExpress.XtraEditors.SimpleButton();
            this.ckHourInterval = new DevExpress.XtraEditors.CheckEdit();
            this.cbFromHour = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbMinutes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbToHour = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbMinutesTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ckMon = new DevExpress.XtraEditors.CheckEdit();
            this.ckTue = new DevExpress.XtraEditors.CheckEdit();
            this.ckWed = new DevExpress.XtraEditors.CheckEdit();
            this.ckThu = new DevExpress.XtraEditors.CheckEdit();
            this.ckFri = new DevExpress.XtraEditors.CheckEdit();
            this.ckSat = new DevExpress.XtraEditors.CheckEdit();
            this.ckSun = new DevExpress.XtraEditors.CheckEdit();
            this.ckMonthInterval = new DevExpress.XtraEditors.CheckEdit();
            this.ckJan = new DevExpress.XtraEditors.CheckEdit();
            this.ckFeb = new DevExpress.XtraEditors.CheckEdit();
            this.ckMar = new DevExpress.XtraEditors.CheckEdit();
            this.ckApr = new DevExpress.XtraEditors.CheckEdit();
            this.ckMag = new DevExpress.XtraEditors.CheckEdit();
            this.ckGiu = new DevExpress.XtraEditors.CheckEdit();
            this.ckLug = new DevExpress.XtraEditors.CheckEdit();
            this.ckAgo = new DevExpress.XtraEditors.CheckEdit();
            this.ckSet = new DevExpress.XtraEditors.CheckEdit();
            this.ckOtt = new DevExpress.XtraEditors.CheckEdit();
            this.ckNov = new DevExpress.XtraEditors.CheckEdit();
            this.ckDic = new DevExpress.XtraEditors.CheckEdit();
            this.rgAes = new DevExpress.XtraEditors.RadioGroup();
            this.teKeyGlobal = new DevExpress.XtraEditors.TextEdit();
            this.ckAlive = new DevExpress.XtraEditors.CheckEdit();
            this.ckAesAlive = new DevExpress.XtraEditors.CheckEdit();
            this.ckFilterBMTBMP = new DevExpress.XtraEditors.CheckEdit();
            this.cbConfigName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.edNewConfigName = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.diagramShape1 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape2 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape3 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape4 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape5 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape6 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape7 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramConnector1 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramConnector2 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramConnector3 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramConnector4 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramConnector5 = new DevExpress.XtraDiagram.DiagramConnector();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyRepeater = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyGrpHours = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyGrpWeekDay = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyGrpMonths = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lykeyAes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyTelAlive = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyConfig = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lyNRepeater = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyBatteryLife = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblBatteryValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyCapacityBattery = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyFromHour = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyToHour = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyMon = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyTue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyWed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyThu = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyFri = new DevExpress.XtraLayout.LayoutControlItem();
            this.lySat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lySun = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lygAES = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyKey1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyAlive = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyAesAlive = new DevExpress.XtraLayout.LayoutControlItem();
            this.chbFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lyLoadConf = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lySaveConf = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.rgNRipetitori);
            this.layoutControl1.Controls.Add(this.diagramControl1);
            this.layoutControl1.Controls.Add(this.btnStartStopConfig);
            this.layoutControl1.Controls.Add(this.btnReadConfig);
            this.layoutControl1.Controls.Add(this.lblMessage);
            this.layoutControl1.Controls.Add(this.pbBattery);
            this.layoutControl1.Controls.Add(this.lblbatteryDuration);
            this.layoutControl1.Controls.Add(this.spinBattCapacity);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.btnSaveCapacity);
            this.layoutControl1.Controls.Add(this.ckHourInterval);
            this.layoutControl1.Controls.Add(this.cbFromHour);
            this.layoutControl1.Controls.Add(this.cbMinutes);
            this.layoutControl1.Controls.Add(this.cbToHour);
            this.layoutControl1.Controls.Add(this.cbMinutesTo);
            this.layoutControl1.Controls.Add(this.ckMon);
            this.layoutControl1.Controls.Add(this.ckTue);
            this.layoutControl1.Controls.Add(this.ckWed);
            this.layoutControl1.Controls.Add(this.ckThu);
            this.layoutControl1.Controls.Add(this.ckFri);
            this.layoutControl1.Controls.Add(this.ckSat);
            this.layoutControl1.Controls.Add(this.ckSun);
            this.layoutControl1.Controls.Add(this.ckMonthInterval);
            this.layoutControl1.Controls.Add(this.ckJan);
            this.layoutControl1.Controls.Add(this.ckFeb);
            this.layoutControl1.Controls.Add(this.ckMar);
            this.layoutControl1.Controls.Add(this.ckApr);
            this.layoutControl1.Controls.Add(this.ckMag);
            this.layoutControl1.Controls.Add(this.ckGiu);
            this.layoutControl1.Controls.Add(this.ckLug);
            this.layoutControl1.Controls.Add(this.ckAgo);
            this.layoutControl1.Controls.Add(this.ckSet);
            this.layoutControl1.Controls.Add(this.ckOtt);
            this.layoutControl1.Controls.Add(this.ckNov);
            this.layoutControl1.Controls.Add(this.ckDic);
            this.layoutControl1.Controls.Add(this.rgAes);
            this.layoutControl1.Controls.Add(this.teKeyGlobal);
            this.layoutControl1.Controls.Add(this.ckAlive);
            this.layoutControl1.Controls.Add(this.ckAesAlive);
            this.layoutControl1.Controls.Add(this.ckFilterBMTBMP);
            this.layoutControl1.Controls.Add(this.cbConfigName);
            this.layoutControl1.Controls.Add(this.btnLoad);
            this.layoutControl1.Controls.Add(this.edNewConfigName);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // rgNRipetitori
            // 
            this.rgNRipetitori.Location = new System.Drawing.Point(110, 30);
            this.rgNRipetitori.Name = "rgNRipetitori";
            this.rgNRipetitori.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "1 repeater"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "2 repeaters"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "3 repeaters")});
            this.rgNRipetitori.Size = new System.Drawing.Size(140, 72);
            this.rgNRipetitori.SelectedIndexChanged += new System.EventHandler(this.rgNRipetitori_SelectedIndexChanged);
            // 
            // diagramControl1
            // 
            this.diagramControl1.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramShape1,
            this.diagramShape2,
            this.diagramShape3,
            this.diagramShape4,
            this.diagramShape5,
            this.diagramShape6,
            this.diagramShape7,
            this.diagramConnector1,
            this.diagramConnector2,
            this.diagramConnector3,
            this.diagramConnector4,
            this.diagramConnector5});
            this.diagramControl1.Location = new System.Drawing.Point(24, 110);
            this.diagramControl1.Name = "diagramControl1";
            this.diagramControl1.Size = new System.Drawing.Size(720, 310);
            // 
            // btnStartStopConfig
            // 
            this.btnStartStopConfig.Location = new System.Drawing.Point(24, 450);
            this.btnStartStopConfig.Name = "btnStartStopConfig";
            this.btnStartStopConfig.Size = new System.Drawing.Size(140, 28);
            this.btnStartStopConfig.Text = "Start";
            this.btnStartStopConfig.Click += new System.EventHandler(this.btnStartConfig_Click);
            // 
            // btnReadConfig
            // 
            this.btnReadConfig.Location = new System.Drawing.Point(174, 450);
            this.btnReadConfig.Name = "btnReadConfig";
            this.btnReadConfig.Size = new System.Drawing.Size(140, 28);
            this.btnReadConfig.Text = "Read config";
            this.btnReadConfig.Click += new System.EventHandler(this.btnReadConfig_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(324, 456);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(420, 20);
            // 
            // pbBattery
            // 
            this.pbBattery.Location = new System.Drawing.Point(140, 492);
            this.pbBattery.Name = "pbBattery";
            this.pbBattery.Size = new System.Drawing.Size(250, 20);
            // 
            // lblbatteryDuration
            // 
            this.lblbatteryDuration.Location = new System.Drawing.Point(400, 494);
            this.lblbatteryDuration.Name = "lblbatteryDuration";
            this.lblbatteryDuration.Size = new System.Drawing.Size(200, 18);
            // 
            // spinBattCapacity
            // 
            this.spinBattCapacity.Location = new System.Drawing.Point(140, 522);
            this.spinBattCapacity.Name = "spinBattCapacity";
            this.spinBattCapacity.Size = new System.Drawing.Size(100, 20);
            this.spinBattCapacity.EditValueChanged += new System.EventHandler(this.spinBattCapacity_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(246, 525);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 16);
            this.labelControl2.Text = "mAh";
            // 
            // btnSaveCapacity
            // 
            this.btnSaveCapacity.Location = new System.Drawing.Point(290, 520);
            this.btnSaveCapacity.Name = "btnSaveCapacity";
            this.btnSaveCapacity.Size = new System.Drawing.Size(140, 24);
            this.btnSaveCapacity.Text = "Save capacity";
            this.btnSaveCapacity.Click += new System.EventHandler(this.btnSaveCapacity_Click);
            // 
            // ckHourInterval
            // 
            this.ckHourInterval.Location = new System.Drawing.Point(790, 30);
            this.ckHourInterval.Name = "ckHourInterval";
            this.ckHourInterval.Size = new System.Drawing.Size(330, 20);
            this.ckHourInterval.Text = "Transmit only in the hour window";
            this.ckHourInterval.CheckedChanged += new System.EventHandler(this.ckHourInterval_CheckedChanged);
            // 
            // cbFromHour
            // 
            this.cbFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromHour.Location = new System.Drawing.Point(840, 58);
            this.cbFromHour.Name = "cbFromHour";
            this.cbFromHour.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.cbFromHour.Size = new System.Drawing.Size(50, 20);
            this.cbFromHour.Text = "8";
            this.cbFromHour.SelectedValueChanged += new System.EventHandler(this.cbFromHour_SelectedValueChanged);
            // 
            // cbMinutes
            // 
            this.cbMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinutes.Location = new System.Drawing.Point(895, 58);
            this.cbMinutes.Name = "cbMinutes";
            this.cbMinutes.Properties.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45"});
            this.cbMinutes.Size = new System.Drawing.Size(50, 20);
            this.cbMinutes.Text = "00";
            this.cbMinutes.SelectedValueChanged += new System.EventHandler(this.cbMinutes_SelectedValueChanged);
            // 
            // cbToHour
            // 
            this.cbToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToHour.Location = new System.Drawing.Point(990, 58);
            this.cbToHour.Name = "cbToHour";
            this.cbToHour.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.cbToHour.Size = new System.Drawing.Size(50, 20);
            this.cbToHour.Text = "18";
            this.cbToHour.SelectedValueChanged += new System.EventHandler(this.cbToHour_SelectedValueChanged);
            // 
            // cbMinutesTo
            // 
            this.cbMinutesTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinutesTo.Location = new System.Drawing.Point(1045, 58);
            this.cbMinutesTo.Name = "cbMinutesTo";
            this.cbMinutesTo.Properties.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45"});
            this.cbMinutesTo.Size = new System.Drawing.Size(50, 20);
            this.cbMinutesTo.Text = "00";
            this.cbMinutesTo.SelectedValueChanged += new System.EventHandler(this.cbMinutesTo_SelectedValueChanged);
            // 
            // ckMon
            // 
            this.ckMon.Checked = true;
            this.ckMon.Location = new System.Drawing.Point(790, 114);
            this.ckMon.Name = "ckMon";
            this.ckMon.Size = new System.Drawing.Size(85, 20);
            this.ckMon.Text = "Monday";
            this.ckMon.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckTue
            // 
            this.ckTue.Checked = true;
            this.ckTue.Location = new System.Drawing.Point(880, 114);
            this.ckTue.Name = "ckTue";
            this.ckTue.Size = new System.Drawing.Size(85, 20);
            this.ckTue.Text = "Tuesday";
            this.ckTue.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckWed
            // 
            this.ckWed.Checked = true;
            this.ckWed.Location = new System.Drawing.Point(970, 114);
            this.ckWed.Name = "ckWed";
            this.ckWed.Size = new System.Drawing.Size(85, 20);
            this.ckWed.Text = "Wednesday";
            this.ckWed.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckThu
            // 
            this.ckThu.Checked = true;
            this.ckThu.Location = new System.Drawing.Point(1060, 114);
            this.ckThu.Name = "ckThu";
            this.ckThu.Size = new System.Drawing.Size(85, 20);
            this.ckThu.Text = "Thursday";
            this.ckThu.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckFri
            // 
            this.ckFri.Checked = true;
            this.ckFri.Location = new System.Drawing.Point(790, 138);
            this.ckFri.Name = "ckFri";
            this.ckFri.Size = new System.Drawing.Size(85, 20);
            this.ckFri.Text = "Friday";
            this.ckFri.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckSat
            // 
            this.ckSat.Checked = true;
            this.ckSat.Location = new System.Drawing.Point(880, 138);
            this.ckSat.Name = "ckSat";
            this.ckSat.Size = new System.Drawing.Size(85, 20);
            this.ckSat.Text = "Saturday";
            this.ckSat.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckSun
            // 
            this.ckSun.Checked = true;
            this.ckSun.Location = new System.Drawing.Point(970, 138);
            this.ckSun.Name = "ckSun";
            this.ckSun.Size = new System.Drawing.Size(85, 20);
            this.ckSun.Text = "Sunday";
            this.ckSun.CheckedChanged += new System.EventHandler(this.ckDays_CheckedChanged);
            // 
            // ckMonthInterval
            // 
            this.ckMonthInterval.Location = new System.Drawing.Point(790, 194);
            this.ckMonthInterval.Name = "ckMonthInterval";
            this.ckMonthInterval.Size = new System.Drawing.Size(330, 20);
            this.ckMonthInterval.Text = "Transmit only in the months below";
            this.ckMonthInterval.CheckedChanged += new System.EventHandler(this.ckMonthInterval_CheckedChanged);
            // 
            // ckJan
            // 
            this.ckJan.Checked = true;
            this.ckJan.Location = new System.Drawing.Point(790, 218);
            this.ckJan.Name = "ckJan";
            this.ckJan.Size = new System.Drawing.Size(85, 20);
            this.ckJan.Text = "January";
            this.ckJan.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckFeb
            // 
            this.ckFeb.Checked = true;
            this.ckFeb.Location = new System.Drawing.Point(880, 218);
            this.ckFeb.Name = "ckFeb";
            this.ckFeb.Size = new System.Drawing.Size(85, 20);
            this.ckFeb.Text = "February";
            this.ckFeb.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckMar
            // 
            this.ckMar.Checked = true;
            this.ckMar.Location = new System.Drawing.Point(970, 218);
            this.ckMar.Name = "ckMar";
            this.ckMar.Size = new System.Drawing.Size(85, 20);
            this.ckMar.Text = "March";
            this.ckMar.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckApr
            // 
            this.ckApr.Checked = true;
            this.ckApr.Location = new System.Drawing.Point(1060, 218);
            this.ckApr.Name = "ckApr";
            this.ckApr.Size = new System.Drawing.Size(85, 20);
            this.ckApr.Text = "April";
            this.ckApr.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckMag
            // 
            this.ckMag.Checked = true;
            this.ckMag.Location = new System.Drawing.Point(790, 242);
            this.ckMag.Name = "ckMag";
            this.ckMag.Size = new System.Drawing.Size(85, 20);
            this.ckMag.Text = "May";
            this.ckMag.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckGiu
            // 
            this.ckGiu.Checked = true;
            this.ckGiu.Location = new System.Drawing.Point(880, 242);
            this.ckGiu.Name = "ckGiu";
            this.ckGiu.Size = new System.Drawing.Size(85, 20);
            this.ckGiu.Text = "June";
            this.ckGiu.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckLug
            // 
            this.ckLug.Checked = true;
            this.ckLug.Location = new System.Drawing.Point(970, 242);
            this.ckLug.Name = "ckLug";
            this.ckLug.Size = new System.Drawing.Size(85, 20);
            this.ckLug.Text = "July";
            this.ckLug.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckAgo
            // 
            this.ckAgo.Checked = true;
            this.ckAgo.Location = new System.Drawing.Point(1060, 242);
            this.ckAgo.Name = "ckAgo";
            this.ckAgo.Size = new System.Drawing.Size(85, 20);
            this.ckAgo.Text = "August";
            this.ckAgo.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckSet
            // 
            this.ckSet.Checked = true;
            this.ckSet.Location = new System.Drawing.Point(790, 266);
            this.ckSet.Name = "ckSet";
            this.ckSet.Size = new System.Drawing.Size(85, 20);
            this.ckSet.Text = "September";
            this.ckSet.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckOtt
            // 
            this.ckOtt.Checked = true;
            this.ckOtt.Location = new System.Drawing.Point(880, 266);
            this.ckOtt.Name = "ckOtt";
            this.ckOtt.Size = new System.Drawing.Size(85, 20);
            this.ckOtt.Text = "October";
            this.ckOtt.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckNov
            // 
            this.ckNov.Checked = true;
            this.ckNov.Location = new System.Drawing.Point(970, 266);
            this.ckNov.Name = "ckNov";
            this.ckNov.Size = new System.Drawing.Size(85, 20);
            this.ckNov.Text = "November";
            this.ckNov.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // ckDic
            // 
            this.ckDic.Checked = true;
            this.ckDic.Location = new System.Drawing.Point(1060, 266);
            this.ckDic.Name = "ckDic";
            this.ckDic.Size = new System.Drawing.Size(85, 20);
            this.ckDic.Text = "December";
            this.ckDic.CheckedChanged += new System.EventHandler(this.ckMonths_CheckedChanged);
            // 
            // rgAes
            // 
            this.rgAes.Location = new System.Drawing.Point(790, 322);
            this.rgAes.Name = "rgAes";
            this.rgAes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Individual key of each repeater"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Global key")});
            this.rgAes.SelectedIndex = 0;
            this.rgAes.Size = new System.Drawing.Size(250, 50);
            // 
            // teKeyGlobal
            // 
            this.teKeyGlobal.Location = new System.Drawing.Point(870, 378);
            this.teKeyGlobal.Name = "teKeyGlobal";
            this.teKeyGlobal.Size = new System.Drawing.Size(250, 20);
            this.teKeyGlobal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edKey_KeyPress);
            // 
            // ckAlive
            // 
            this.ckAlive.Location = new System.Drawing.Point(790, 434);
            this.ckAlive.Name = "ckAlive";
            this.ckAlive.Size = new System.Drawing.Size(160, 20);
            this.ckAlive.Text = "Alive telegram";
            // 
            // ckAesAlive
            // 
            this.ckAesAlive.Location = new System.Drawing.Point(960, 434);
            this.ckAesAlive.Name = "ckAesAlive";
            this.ckAesAlive.Size = new System.Drawing.Size(160, 20);
            this.ckAesAlive.Text = "AES encrypted alive";
            // 
            // ckFilterBMTBMP
            // 
            this.ckFilterBMTBMP.Location = new System.Drawing.Point(790, 490);
            this.ckFilterBMTBMP.Name = "ckFilterBMTBMP";
            this.ckFilterBMTBMP.Size = new System.Drawing.Size(330, 20);
            this.ckFilterBMTBMP.Text = "Filter BMT/BMP telegrams";
            // 
            // cbConfigName
            // 
            this.cbConfigName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConfigName.Location = new System.Drawing.Point(880, 546);
            this.cbConfigName.Name = "cbConfigName";
            this.cbConfigName.Size = new System.Drawing.Size(150, 20);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(1040, 544);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(80, 24);
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // edNewConfigName
            // 
            this.edNewConfigName.Location = new System.Drawing.Point(880, 576);
            this.edNewConfigName.Name = "edNewConfigName";
            this.edNewConfigName.Size = new System.Drawing.Size(150, 20);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1040, 574);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lyRepeater,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.lyBatteryLife,
            this.lblBatteryValue,
            this.lyCapacityBattery,
            this.layoutControlItem1,
            this.layoutControlItem12,
            this.lyGrpHours,
            this.lyGrpWeekDay,
            this.lyGrpMonths,
            this.lykeyAes,
            this.lyTelAlive,
            this.lyFilter,
            this.lyConfig,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Text = "Root";
            // 
            // lyRepeater
            // 
            this.lyRepeater.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lyNRepeater,
            this.layoutControlItem3});
            this.lyRepeater.Name = "lyRepeater";
            this.lyRepeater.Text = "Repeater chain";
            // 
            // lyGrpHours
            // 
            this.lyGrpHours.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.lyFromHour,
            this.layoutControlItem2,
            this.lyToHour,
            this.layoutControlItem7});
            this.lyGrpHours.Name = "lyGrpHours";
            this.lyGrpHours.Text = "Hour window";
            // 
            // lyGrpWeekDay
            // 
            this.lyGrpWeekDay.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lyMon,
            this.lyTue,
            this.lyWed,
            this.lyThu,
            this.lyFri,
            this.lySat,
            this.lySun});
            this.lyGrpWeekDay.Name = "lyGrpWeekDay";
            this.lyGrpWeekDay.Text = "Weekdays";
            // 
            // lyGrpMonths
            // 
            this.lyGrpMonths.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24});
            this.lyGrpMonths.Name = "lyGrpMonths";
            this.lyGrpMonths.Text = "Months";
            // 
            // lykeyAes
            // 
            this.lykeyAes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lygAES,
            this.lyKey1});
            this.lykeyAes.Name = "lykeyAes";
            this.lykeyAes.Text = "AES key";
            // 
            // lyTelAlive
            // 
            this.lyTelAlive.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lyAlive,
            this.lyAesAlive});
            this.lyTelAlive.Name = "lyTelAlive";
            this.lyTelAlive.Text = "Alive telegram";
            // 
            // lyFilter
            // 
            this.lyFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.chbFilter});
            this.lyFilter.Name = "lyFilter";
            this.lyFilter.Text = "Filter";
            // 
            // lyConfig
            // 
            this.lyConfig.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lyLoadConf,
            this.layoutControlItem8,
            this.lySaveConf,
            this.layoutControlItem10});
            this.lyConfig.Name = "lyConfig";
            this.lyConfig.Text = "Configurations";
            // 
            // lyNRepeater
            // 
            this.lyNRepeater.Control = this.rgNRipetitori;
            this.lyNRepeater.Name = "lyNRepeater";
            this.lyNRepeater.Text = "Repeaters";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.diagramControl1;
            this.layoutControlItem3.Name = "layoutControlItem3";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnStartStopConfig;
            this.layoutControlItem4.Name = "layoutControlItem4";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnReadConfig;
            this.layoutControlItem6.Name = "layoutControlItem6";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblMessage;
            this.layoutControlItem5.Name = "layoutControlItem5";
            // 
            // lyBatteryLife
            // 
            this.lyBatteryLife.Control = this.pbBattery;
            this.lyBatteryLife.Name = "lyBatteryLife";
            this.lyBatteryLife.Text = "Battery life";
            // 
            // lblBatteryValue
            // 
            this.lblBatteryValue.Control = this.lblbatteryDuration;
            this.lblBatteryValue.Name = "lblBatteryValue";
            // 
            // lyCapacityBattery
            // 
            this.lyCapacityBattery.Control = this.spinBattCapacity;
            this.lyCapacityBattery.Name = "lyCapacityBattery";
            this.lyCapacityBattery.Text = "Battery capacity";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl2;
            this.layoutControlItem1.Name = "layoutControlItem1";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnSaveCapacity;
            this.layoutControlItem12.Name = "layoutControlItem12";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ckHourInterval;
            this.layoutControlItem11.Name = "layoutControlItem11";
            // 
            // lyFromHour
            // 
            this.lyFromHour.Control = this.cbFromHour;
            this.lyFromHour.Name = "lyFromHour";
            this.lyFromHour.Text = "From";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cbMinutes;
            this.layoutControlItem2.Name = "layoutControlItem2";
            // 
            // lyToHour
            // 
            this.lyToHour.Control = this.cbToHour;
            this.lyToHour.Name = "lyToHour";
            this.lyToHour.Text = "To";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cbMinutesTo;
            this.layoutControlItem7.Name = "layoutControlItem7";
            // 
            // lyMon
            // 
            this.lyMon.Control = this.ckMon;
            this.lyMon.Name = "lyMon";
            // 
            // lyTue
            // 
            this.lyTue.Control = this.ckTue;
            this.lyTue.Name = "lyTue";
            // 
            // lyWed
            // 
            this.lyWed.Control = this.ckWed;
            this.lyWed.Name = "lyWed";
            // 
            // lyThu
            // 
            this.lyThu.Control = this.ckThu;
            this.lyThu.Name = "lyThu";
            // 
            // lyFri
            // 
            this.lyFri.Control = this.ckFri;
            this.lyFri.Name = "lyFri";
            // 
            // lySat
            // 
            this.lySat.Control = this.ckSat;
            this.lySat.Name = "lySat";
            // 
            // lySun
            // 
            this.lySun.Control = this.ckSun;
            this.lySun.Name = "lySun";
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.ckMonthInterval;
            this.layoutControlItem25.Name = "layoutControlItem25";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.ckJan;
            this.layoutControlItem13.Name = "layoutControlItem13";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ckFeb;
            this.layoutControlItem14.Name = "layoutControlItem14";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ckMar;
            this.layoutControlItem15.Name = "layoutControlItem15";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.ckApr;
            this.layoutControlItem16.Name = "layoutControlItem16";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.ckMag;
            this.layoutControlItem17.Name = "layoutControlItem17";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.ckGiu;
            this.layoutControlItem18.Name = "layoutControlItem18";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.ckLug;
            this.layoutControlItem19.Name = "layoutControlItem19";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.ckAgo;
            this.layoutControlItem20.Name = "layoutControlItem20";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.ckSet;
            this.layoutControlItem21.Name = "layoutControlItem21";
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.ckOtt;
            this.layoutControlItem22.Name = "layoutControlItem22";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.ckNov;
            this.layoutControlItem23.Name = "layoutControlItem23";
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.ckDic;
            this.layoutControlItem24.Name = "layoutControlItem24";
            // 
            // lygAES
            // 
            this.lygAES.Control = this.rgAes;
            this.lygAES.Name = "lygAES";
            // 
            // lyKey1
            // 
            this.lyKey1.Control = this.teKeyGlobal;
            this.lyKey1.Name = "lyKey1";
            this.lyKey1.Text = "Global key";
            // 
            // lyAlive
            // 
            this.lyAlive.Control = this.ckAlive;
            this.lyAlive.Name = "lyAlive";
            // 
            // lyAesAlive
            // 
            this.lyAesAlive.Control = this.ckAesAlive;
            this.lyAesAlive.Name = "lyAesAlive";
            // 
            // chbFilter
            // 
            this.chbFilter.Control = this.ckFilterBMTBMP;
            this.chbFilter.Name = "chbFilter";
            // 
            // lyLoadConf
            // 
            this.lyLoadConf.Control = this.cbConfigName;
            this.lyLoadConf.Name = "lyLoadConf";
            this.lyLoadConf.Text = "Configuration";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnLoad;
            this.layoutControlItem8.Name = "layoutControlItem8";
            // 
            // lySaveConf
            // 
            this.lySaveConf.Control = this.edNewConfigName;
            this.lySaveConf.Name = "lySaveConf";
            this.lySaveConf.Text = "New name";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnSave;
            this.layoutControlItem10.Name = "layoutControlItem10";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            // 
            // TabConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "TabConfig";
            this.Size = new System.Drawing.Size(1150, 620);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
