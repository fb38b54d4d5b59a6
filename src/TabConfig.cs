/*
 * Builds a configuration tab that turns DevExpress editor settings into device configuration
 * bytes, saves named configurations and shows a diagram of the repeater layout. Hour, weekday,
 * month, repeater, key and alive settings are read straight from the editors. conf0, conf1, conf2
 * and conf3 pack them into bit fields and little-endian minute counts. getConfInForm flattens the
 * same settings into "Name=value" lines for saving. The shared ConfigManager supplies stepConf,
 * which chooses the repeater flags and the diagram state, and programMode, which chooses what the
 * start button resets. The start button checks the global key first and only then calls
 * setInitConf.
 */
using DevExpress.XtraEditors;
using Config_RFM_RPT3.utils;
using Config_RFM_RPT3.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraDiagram;
using DevExpress.XtraLayout;
using DevExpress.Diagram.Core;

namespace Config_RFM_RPT3
{
    public partial class TabConfig : UserControl
    {
        /// <summary>
        /// Shared log list handed in by the caller; this control only keeps the reference.
        /// </summary>
        private ListBoxLog logs;
        /// <summary>
        /// Shared configuration state: stepConf drives the repeater bits in conf0 and the diagram
        /// redraw, and programMode and readConfigMode steer the start button.
        /// </summary>
        private ConfigManager configManager;
        private string serial;
        /// <summary>
        /// Highlight timer: every 5000 ms it runs timerRemoveHighlighted_Tick, and the start button
        /// disables it outside program mode.
        /// </summary>
        private System.Windows.Forms.Timer aTimer;
        /// <summary>
        /// Message timer: 5000 ms after it is enabled it runs timerRemoveMessage_Tick; error paths
        /// enable it after setting a red message.
        /// </summary>
        private System.Windows.Forms.Timer lbMessageTimer;
        /// <summary>
        /// Created with a 500 ms interval in the constructor but not started there.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateProgInterface;
        /// <summary>
        /// Also 500 ms and not started in the constructor; it runs timerReadConfig_Tick once
        /// enabled.
        /// </summary>
        private System.Windows.Forms.Timer timerReadConfig;
        public DateTime clickReadconfig;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.RadioGroup rgNRipetitori;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lyNRepeater;
        private DevExpress.XtraDiagram.DiagramControl diagramControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton btnStartStopConfig;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.ComboBoxEdit cbConfigName;
        private DevExpress.XtraLayout.LayoutControlGroup lyConfig;
        private DevExpress.XtraLayout.LayoutControlItem lyLoadConf;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.ComboBoxEdit cbFromHour;
        private DevExpress.XtraEditors.CheckEdit ckHourInterval;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem lyFromHour;
        private DevExpress.XtraEditors.CheckEdit ckSun;
        private DevExpress.XtraEditors.CheckEdit ckSat;
        private DevExpress.XtraEditors.CheckEdit ckFri;
        private DevExpress.XtraEditors.CheckEdit ckThu;
        private DevExpress.XtraEditors.CheckEdit ckWed;
        private DevExpress.XtraEditors.CheckEdit ckTue;
        private DevExpress.XtraEditors.CheckEdit ckMon;
        private DevExpress.XtraEditors.ComboBoxEdit cbToHour;
        private DevExpress.XtraLayout.LayoutControlGroup lyGrpHours;
        private DevExpress.XtraLayout.LayoutControlItem lyToHour;
        private DevExpress.XtraLayout.LayoutControlGroup lyGrpWeekDay;
        private DevExpress.XtraLayout.LayoutControlItem lyMon;
        private DevExpress.XtraLayout.LayoutControlItem lyTue;
        private DevExpress.XtraLayout.LayoutControlItem lyWed;
        private DevExpress.XtraLayout.LayoutControlItem lyThu;
        private DevExpress.XtraLayout.LayoutControlItem lyFri;
        private DevExpress.XtraLayout.LayoutControlItem lySat;
        private DevExpress.XtraLayout.LayoutControlItem lySun;
        private DevExpress.XtraEditors.TextEdit teKeyGlobal;
        private DevExpress.XtraEditors.CheckEdit ckDic;
        private DevExpress.XtraEditors.CheckEdit ckNov;
        private DevExpress.XtraEditors.CheckEdit ckOtt;
        private DevExpress.XtraEditors.CheckEdit ckSet;
        private DevExpress.XtraEditors.CheckEdit ckAgo;
        private DevExpress.XtraEditors.CheckEdit ckLug;
        private DevExpress.XtraEditors.CheckEdit ckGiu;
        private DevExpress.XtraEditors.CheckEdit ckMag;
        private DevExpress.XtraEditors.CheckEdit ckApr;
        private DevExpress.XtraEditors.CheckEdit ckMar;
        private DevExpress.XtraEditors.CheckEdit ckFeb;
        private DevExpress.XtraEditors.CheckEdit ckJan;
        private DevExpress.XtraEditors.CheckEdit ckMonthInterval;
        private DevExpress.XtraLayout.LayoutControlGroup lyGrpMonths;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup lykeyAes;
        private DevExpress.XtraLayout.LayoutControlItem lyKey1;
        private DevExpress.XtraEditors.CheckEdit ckAlive;
        private DevExpress.XtraLayout.LayoutControlItem lyAlive;
        private DevExpress.XtraEditors.TextEdit edNewConfigName;
        private DevExpress.XtraLayout.LayoutControlItem lySaveConf;
        private DevExpress.XtraLayout.LayoutControlGroup lyTelAlive;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup lyRepeater;
        private DevExpress.XtraEditors.RadioGroup rgAes;
        private DevExpress.XtraLayout.LayoutControlItem lygAES;
        private DevExpress.XtraDiagram.DiagramShape diagramShape1;
        private DevExpress.XtraDiagram.DiagramShape diagramShape2;
        private DevExpress.XtraDiagram.DiagramShape diagramShape3;
        private DevExpress.XtraDiagram.DiagramShape diagramShape4;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector1;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector2;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector3;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector4;
        private DevExpress.XtraDiagram.DiagramShape diagramShape5;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector5;
        private DevExpress.XtraDiagram.DiagramShape diagramShape6;
        private DevExpress.XtraDiagram.DiagramShape diagramShape7;
        private DevExpress.XtraEditors.ProgressBarControl pbBattery;
        private DevExpress.XtraLayout.LayoutControlItem lyBatteryLife;
        private DevExpress.XtraEditors.LabelControl lblbatteryDuration;
        private DevExpress.XtraLayout.LayoutControlItem lblBatteryValue;
        private DevExpress.XtraEditors.ComboBoxEdit cbMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit cbMinutesTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton btnSaveCapacity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit ckFilterBMTBMP;
        private DevExpress.XtraEditors.CheckEdit ckAesAlive;
        private DevExpress.XtraLayout.LayoutControlItem lyAesAlive;
        private DevExpress.XtraLayout.LayoutControlGroup lyFilter;
        private DevExpress.XtraLayout.LayoutControlItem chbFilter;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spinBattCapacity;
        private DevExpress.XtraLayout.LayoutControlItem lyCapacityBattery;
        private DevExpress.XtraEditors.SimpleButton btnReadConfig;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// Positions in rgAes: 0 selects an individual key, 1 a global key that teKeyGlobal must
        /// supply.
        /// </summary>
        short rgAES_IndexIndividualKey = 0;
        short rgAES_IndexGlobalKey = 1;


        /// <summary>
        /// Mirror of the saved settings keyed by control name; getConfInForm overwrites each entry
        /// it writes, so repeated saves replace values instead of adding duplicates.
        /// </summary>
        private Dictionary<String, String> conf = new Dictionary<String, String>();
        
        /// <summary>
        /// Shapes taken from the loaded diagram by fixed item position; they stay null when the
        /// document is missing or has too few items.
        /// </summary>
        private DiagramShape shape1 = null;
        private DiagramShape shape2 = null;
        private DiagramShape shape3 = null;

        /// <summary>
        /// Set while a saved configuration is being applied so that ckMonths_CheckedChanged does
        /// not force a month back on mid-load.
        /// </summary>
        private bool onSettingUpdate = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: InitializeComponent must create the editors before LoadLanguage, the
        /// timers and the diagram code touch them. The config folder is created before
        /// refreshConfigList reads it.
        /// </summary>
        public TabConfig(ListBoxLog logs, ConfigManager configManager)
        {
            this.logs = logs;
            this.configManager = configManager;
            this.InitializeComponent();
            this.LoadLanguage();

            //funzioni e var del lav progress
            pbBattery.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            pbBattery.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // None of the four timers is started here; the start button, error paths and other
            // handlers enable them when needed.
            timerUpdateProgInterface = new System.Windows.Forms.Timer();
            timerUpdateProgInterface.Interval = 500; //ms
            timerUpdateProgInterface.Tick += timerUpdateProgInterface_Tick;
            //timer lettura config
            timerReadConfig = new System.Windows.Forms.Timer();
            timerReadConfig.Interval = 500; //ms
            timerReadConfig.Tick += timerReadConfig_Tick;

            //timer evidenziatore
            this.aTimer = new System.Windows.Forms.Timer();
            this.aTimer.Interval = 5000; //ms
            aTimer.Tick += this.timerRemoveHighlighted_Tick;
            //timer messagio
            this.lbMessageTimer = new System.Windows.Forms.Timer();
            this.lbMessageTimer.Interval = 5000; //ms
            lbMessageTimer.Tick += this.timerRemoveMessage_Tick;
            
            //crea cartella se non esiste
            bool exists = System.IO.Directory.Exists(Utils.CONF_PATH);
            if (!exists) System.IO.Directory.CreateDirectory(Utils.CONF_PATH);

            refreshConfigList();

            rgNRipetitori.SelectedIndex = 0;

            // The empty catch leaves shape1 null when the diagram has no items yet; the document
            // load below replaces it anyway.
            try
            {
                shape1 = (DiagramShape)diagramControl1.Items[0];
            }
            catch (Exception)
            {
            }
            setUpDictCOnf();

            //carica diagram
            try
            {
                // Loads the single-layout diagram to match SelectedIndex 0 set above; a missing or
                // broken file only shows a red message and leaves shape1 as it was.
                diagramControl1.LoadDocument("DocRFM_RPT3_0.xml");
                diagramControl1.OptionsView.ShowGrid = false;
                diagramControl1.OptionsView.ZoomFactor = 0.8F;
                shape1 = (DiagramShape)diagramControl1.Items[3];
                // Padding(Int32.MaxValue) sets all four sides to the same margin, the same value
                // the two-repeater layout writes out side by side.
                diagramControl1.OptionsView.ScrollMargin = new Padding(Int32.MaxValue);
            }
            catch (Exception)
            {
                setlbMessage("smsDiagramDeleted", Color.Red);
            }

            // An empty or "0" stored capacity falls back to 40000 so that computeBatteryLife has a
            // non-zero capacity to work from.
            spinBattCapacity.Text = Utils.GetMyConfigValue(Resources.ConfigUserSection, "battCapacity");
            if (spinBattCapacity.Text.Equals("") || spinBattCapacity.Text.Equals("0"))
            {
                spinBattCapacity.Text = "40000";
            }
            computeBatteryLife();
        }

        //load language
        public void LoadLanguage()
        {
            //carico lingua
            Utils.LoadLanguageTab(this);
            // Runs after the tab texts are loaded, so the diagram labels and the battery text are
            // rebuilt in the new language.
            loadDiagramLang();
            computeBatteryLife();
        }

        //------------------------------
        //tipo di config disegna relativo disegnino
        //------------------------------
        private void rgNRipetitori_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears any old message before loading, so only a failure in this load stays visible.
            setlbMessage("", Color.Black);
            diagramControl1.DataBindings.Clear();

            RadioGroup senderRG = sender as RadioGroup;

            // Each index loads its own XML layout and takes its shapes by fixed item position:
            // index 0 uses item 3, index 1 uses items 3 and 12, index 2 uses items 3, 12 and 20.
            // If a file has fewer items, the cast throws and the catch shows the message.
            if (senderRG.SelectedIndex == 0)
            {
                try
                {
                    diagramControl1.LoadDocument("DocRFM_RPT3_0.xml");
                    diagramControl1.OptionsView.ShowGrid = false;
                    diagramControl1.OptionsView.ZoomFactor = 0.8F;
                    diagramControl1.OptionsView.ScrollMargin = new Padding(Int32.MaxValue);
                    shape1 = (DiagramShape)diagramControl1.Items[3];
                }
                catch (Exception ex)
                {
                    setlbMessage("smsDiagramDeleted", Color.Red);
                }
            }
            else if (senderRG.SelectedIndex == 1)
            {
                try
                {
                    diagramControl1.LoadDocument("DocRFM_RPT3_1.xml");
                    diagramControl1.OptionsView.ShowGrid = false;
                    diagramControl1.OptionsView.ZoomFactor = 0.8F;
                    diagramControl1.OptionsView.ScrollMargin = new Padding(Int32.MaxValue);
                    shape1 = (DiagramShape)diagramControl1.Items[3];
                    shape2 = (DiagramShape)diagramControl1.Items[12];
                }
                catch (Exception ex)
                {
                    setlbMessage("smsDiagramDeleted", Color.Red);
                }
            }
            else if (senderRG.SelectedIndex == 2)
            {
                try
                {
                    diagramControl1.LoadDocument("DocRFM_RPT3_2.xml");
                    diagramControl1.OptionsView.ShowGrid = false;
                    diagramControl1.OptionsView.ZoomFactor = 0.8F;
                    diagramControl1.OptionsView.ScrollMargin = new Padding(Int32.MaxValue, Int32.MaxValue, Int32.MaxValue, Int32.MaxValue);
                    shape1 = (DiagramShape)diagramControl1.Items[3];
                    shape2 = (DiagramShape)diagramControl1.Items[12];
                    shape3 = (DiagramShape)diagramControl1.Items[20];
                }
                catch (Exception ex)
                {
                    setlbMessage("smsDiagramDeleted", Color.Red);
                }
            }
            // Redraws the new layout for the current step, so switching layouts mid-configuration
            // keeps showing the right progress.
            changeDiagram(configManager.stepConf);
        }

        //------------------------------
        //convert hex string to bytes
        //------------------------------
        public static byte[] HexToByte(String msg)
        {
            //rimuove gli spazi dalla stringa in HEX
            msg = msg.Replace(" ", "");
            // Spaces are removed first, so "0A 1F" becomes "0A1F" and gives two bytes, 0x0A and
            // 0x1F. A character that is not hex makes Convert.ToByte throw a FormatException. An
            // odd length makes the last Substring call throw, because only one character is left.
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
                comBuffer[i / 2] = (byte)Convert.ToByte(msg.Substring(i, 2), 16);
            return comBuffer;
        }


        //------------------------------
        //evento click buttonStartConfig 
        //------------------------------
        private void btnStartConfig_Click(object sender, EventArgs e)
        {
            // A global key must be exactly 32 hex characters, which is 16 bytes. The key press
            // filter below only limits the characters, not the length, and pasted text does not
            // go through it, so the length and the digits are checked here.
            if (rgAes.SelectedIndex == rgAES_IndexGlobalKey && (teKeyGlobal.Text.Equals("") || !(teKeyGlobal.Text.Length == 32) || !teKeyGlobal.Text.All(Uri.IsHexDigit)))
            {
                setlbMessage("smsKeyNotCorrect", Color.Red);
                this.lbMessageTimer.Enabled = true;
                return;
            }
            
            // Leaves read mode so that the steps that follow are treated as writing a
            // configuration.
            configManager.readConfigMode = false;
            // In program mode the diagram is cleaned for a new run; otherwise only the pending
            // highlight removal is stopped.
            if (configManager.programMode)
            {
                cleanDiagram();
            }
            else
            {
                //resetto l'evidenziatore
                aTimer.Enabled = false;
            }
            //setto il primo conf
            setInitConf();
        }

        //conf byte 0
        private byte conf0()
        {
            // BitArray index i ends up in byte bit 7 - i, so bits[0] is 0x80 and bits[7] is 0x01.
            // Alive sets 0x03, and the repeater flags are 0x04 and 0x08. Bit 3 is always set
            // (0x10); hour interval gives 0x20, month interval 0x40 and AES alive 0x80. Example:
            // single repeater, hour interval only: 0x04 | 0x10 | 0x20 = 0x34.
            byte locconf0 = 0;
            // //swicth e OR tra i bit
            BitArray bits = new BitArray(8, false);
            if (ckAlive.Checked)
            {
                bits.Set(6, true);
                bits.Set(7, true);
            }
            //flag ripetitori
            if (rgNRipetitori.SelectedIndex == 0)
            {
                bits.Set(5, true);
                bits.Set(4, false);
            }
            else if (rgNRipetitori.SelectedIndex == 1)
            {
                // With repeaters, the step picks the flags: step 0 sets only bit 5, step 1 clears
                // both, and step 2 (two repeaters only) sets only bit 4. Any other step leaves
                // both bits clear.
                if (configManager.stepConf == 0)
                {
                    bits.Set(5, true);
                    bits.Set(4, false);
                }
                else if (configManager.stepConf == 1)
                {
                    bits.Set(5, false);
                    bits.Set(4, false);
                }
            }
            else if (rgNRipetitori.SelectedIndex == 2)
            {
                if (configManager.stepConf == 0)
                {
                    bits.Set(5, true);
                    bits.Set(4, false);
                }
                else if (configManager.stepConf == 1)
                {
                    bits.Set(5, false);
                    bits.Set(4, false);
                }
                else if (configManager.stepConf == 2)
                {
                    bits.Set(5, false);
                    bits.Set(4, true);
                }
            }
            bits.Set(3, true);

            if (ckHourInterval.Checked)
            {
                bits.Set(2, true);
            }
            if (ckMonthInterval.Checked)
            {
                bits.Set(1, true);
            }
            if (ckAesAlive.Checked)
            {
                bits.Set(0, true);
            }
            int j = 0;
            for (int i = 0; i < bits.Count; i++)
            {
                if (bits[i]) locconf0 |= (byte)(1 << ((7 - j)));
                ++j;
            }
            return locconf0;
        }
        //conf byte 1
        private byte[] conf1()
        {
            // Two bytes with one flag per month. Each check sets a distinct bit, so += acts as OR.
            // Byte 0 carries the filter flag (0x80) and September to December (0x01 to 0x08); byte
            // 1 carries January (0x01) to August (0x80). Bits 0x10 to 0x40 of byte 0 are never
            // set.
            byte[] locConf1 = new byte[2];
            if (ckFilterBMTBMP.Checked)
                locConf1[0] += 0x80;
            if (ckDic.Checked)
                locConf1[0] += 0x08;
            if (ckNov.Checked)
                locConf1[0] += 0x04;
            if (ckOtt.Checked)
                locConf1[0] += 0x02;
            if (ckSet.Checked)
                locConf1[0] += 0x01;

            if (ckAgo.Checked)
                locConf1[1] += 0x80;
            if (ckLug.Checked)
                locConf1[1] += 0x40;
            if (ckGiu.Checked)
                locConf1[1] += 0x20;
            if (ckMag.Checked)
                locConf1[1] += 0x10;
            if (ckApr.Checked)
                locConf1[1] += 0x08;
            if (ckMar.Checked)
                locConf1[1] += 0x04;
            if (ckFeb.Checked)
                locConf1[1] += 0x02;
            if (ckJan.Checked)
                locConf1[1] += 0x01;
            return locConf1;
        }
        //conf byte 2
        private byte[] conf2()
        {
            // Returns four bytes: start minutes low and high, then end minutes low and high.
            byte[] locConf2 = new byte[4];
            String fromHour = cbFromHour.Text;
            String fromMinutes = cbMinutes.Text;
            //carica data con ora attulae
            DateTime dt = DateTime.Now;
            // Today's date only serves to build a DateTime. Empty or non-numeric combo text makes
            // Int32.Parse throw a FormatException; an hour above 23 or minutes above 59 make the
            // DateTime constructor throw.
            DateTime from = new DateTime(dt.Year, dt.Month, dt.Day, Int32.Parse(fromHour), Int32.Parse(fromMinutes), 0);
            short fromMins = Utils.minutesFromMidnight(from);

            String toHour = cbToHour.Text;
            String toMinutes = cbMinutesTo.Text;
            //carica data con ora attulae
            DateTime to = new DateTime(dt.Year, dt.Month, dt.Day, Int32.Parse(toHour), Int32.Parse(toMinutes), 0);
            short toMins = Utils.minutesFromMidnight(to);

            // Example: if Utils.minutesFromMidnight gives 510 (0x01FE) for 08:30, the start bytes
            // are 0xFE and 0x01.
            byte[] locByte1 = intToLe(fromMins);
            byte[] locByte2 = intToLe(toMins);

            locConf2[0] = locByte1[0];
            locConf2[1] = locByte1[1];
            
            locConf2[2] = locByte2[0];
            locConf2[3] = locByte2[1];
            return locConf2;
        }
        //data in little endian
        private byte[] intToLe(short data)
        {
            //dati di org
            byte[] retByte = new byte[2];
            // The low byte comes first. The shift keeps the sign and the cast keeps only the low
            // eight bits, so -1 gives 0xFF, 0xFF and 0x01FE gives 0xFE, 0x01.
            retByte[0] = (byte)(data >> 0);
            retByte[1] = (byte)(data >> 8);

            return retByte;
        }

        //conf byte 3
        private byte conf3()
        {
            // One bit per weekday, from Sunday 0x01 to Saturday 0x40; 0x80 is never set. Example:
            // Monday and Friday give 0x22.
            byte locConf3 = 0;
            if (ckSun.Checked)
                locConf3 += 0x01;
            if (ckMon.Checked)
                locConf3 += 0x02;
            if (ckTue.Checked)
                locConf3 += 0x04;
            if (ckWed.Checked)
                locConf3 += 0x08;
            if (ckThu.Checked)
                locConf3 += 0x10;
            if (ckFri.Checked)
                locConf3 += 0x20;
            if (ckSat.Checked)
                locConf3 += 0x40;
            return locConf3;
        }
        private byte conf5()
        {
            // Returns the fixed value parsed from the hex text, 0xC0, whatever the form shows.
            byte locConf5 = 0;
            String locConf5String = "C0";
            locConf5 = byte.Parse(locConf5String, System.Globalization.NumberStyles.HexNumber);
            return locConf5;
        }

        //-----------------
        //enable/diable month and check one range
        //-----------------
        private void ckMonths_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit ckSender = sender as CheckEdit;
            //se sono tutti false almeno uno lo imposto su true (non mentre si carica una configurazione)
            if (!onSettingUpdate && !ckJan.Checked && !ckFeb.Checked && !ckMar.Checked && !ckApr.Checked && !ckMag.Checked && !ckGiu.Checked &&
                !ckLug.Checked && !ckAgo.Checked && !ckSet.Checked && !ckOtt.Checked && !ckNov.Checked && !ckDic.Checked)
            {
                ckSender.Checked = true;
            }
            //aggiornamento autonomia batteria
            computeBatteryLife();
        }
        //------------------------------
        //salva nuova configurazione
        //------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trim means a name made only of spaces counts as empty and shows the empty-name
            // message instead of saving.
            String newConfig = edNewConfigName.Text.Trim();
            String filename = "";
            if (newConfig != null && !newConfig.Equals(""))
            {
                // The trimmed text is the name. An empty returned filename means nothing was
                // saved, so the list and the name box are left as they are.
                filename = Utils.saveConfConfigurations(newConfig, getConfInForm());
            }
            else
            {
                setlbMessage("smsEmptyNameConf", Color.Red);
                this.lbMessageTimer.Enabled = true;
            }
            if (!filename.Equals(""))
            {
                refreshConfigList();
                edNewConfigName.Text = "";
            }
        }
    
        //----------
        //validation text input key
        //----------
        private void edKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled = true drops the key, so only digits, A to F in either case and backspace
            // (char 8) get through. char.IsNumber also accepts other Unicode numerals, which the
            // hex check in the start handler then rejects.
            e.Handled = ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8) && (e.KeyChar != 'A') && (e.KeyChar != 'B') &&
            (e.KeyChar != 'C') && (e.KeyChar != 'D') && (e.KeyChar != 'E') && (e.KeyChar != 'F') && (e.KeyChar != 'a') && (e.KeyChar != 'b') &&
            (e.KeyChar != 'c') && (e.KeyChar != 'd') && (e.KeyChar != 'e') && (e.KeyChar != 'f'));
        }
        //------------
        //prendo config da form
        //------------
        private String[] getConfInForm()
        {
            // This local list shadows the field of the same name, so the field is reached through
            // this.conf.
            ArrayList conf = new ArrayList();

            // Each setting goes out as "controlName=value", and the same value is stored in the
            // dictionary. Check boxes give "True" or "False", radio groups their index as text and
            // combos and the key their raw text, for example "ckMon=True" or "rgNRipetitori=2".
            // The order of lines is fixed by the order of these calls.
            conf.Add(ckHourInterval.Name + "=" + ckHourInterval.Checked.ToString());
            this.conf[ckHourInterval.Name] = ckHourInterval.Checked.ToString();
            conf.Add(cbFromHour.Name + "=" + cbFromHour.Text);
            this.conf[cbFromHour.Name] = cbFromHour.Text;
            conf.Add(cbToHour.Name + "=" + cbToHour.Text);
            this.conf[cbToHour.Name] = cbToHour.Text;
            conf.Add(ckMon.Name + "=" + ckMon.Checked.ToString());
            this.conf[ckMon.Name] = ckMon.Checked.ToString();
            conf.Add(ckTue.Name + "=" + ckTue.Checked.ToString());
            this.conf[ckTue.Name] = ckTue.Checked.ToString();
            conf.Add(ckWed.Name + "=" + ckWed.Checked.ToString());
            this.conf[ckWed.Name] = ckWed.Checked.ToString();
            conf.Add(ckThu.Name + "=" + ckThu.Checked.ToString());
            this.conf[ckThu.Name] = ckThu.Checked.ToString();
            conf.Add(ckFri.Name + "=" + ckFri.Checked.ToString());
            this.conf[ckFri.Name] = ckFri.Checked.ToString();
            conf.Add(ckSat.Name + "=" + ckSat.Checked.ToString());
            this.conf[ckSat.Name] = ckSat.Checked.ToString();
            conf.Add(ckSun.Name + "=" + ckSun.Checked.ToString());
            this.conf[ckSun.Name] = ckSun.Checked.ToString();
            conf.Add(ckMonthInterval.Name + "=" + ckMonthInterval.Checked.ToString());
            this.conf[ckMonthInterval.Name] = ckMonthInterval.Checked.ToString();
            conf.Add(ckJan.Name + "=" + ckJan.Checked.ToString());
            this.conf[ckJan.Name] = ckJan.Checked.ToString();
            conf.Add(ckFeb.Name + "=" + ckFeb.Checked.ToString());
            this.conf[ckFeb.Name] = ckFeb.Checked.ToString();
            conf.Add(ckMar.Name + "=" + ckMar.Checked.ToString());
            this.conf[ckMar.Name] = ckMar.Checked.ToString();
            conf.Add(ckApr.Name + "=" + ckApr.Checked.ToString());
            this.conf[ckApr.Name] = ckApr.Checked.ToString();
            conf.Add(ckMag.Name + "=" + ckMag.Checked.ToString());
            this.conf[ckMag.Name] = ckMag.Checked.ToString();
            conf.Add(ckGiu.Name + "=" + ckGiu.Checked.ToString());
            this.conf[ckGiu.Name] = ckGiu.Checked.ToString();
            conf.Add(ckLug.Name + "=" + ckLug.Checked.ToString());
            this.conf[ckLug.Name] = ckLug.Checked.ToString();
            conf.Add(ckAgo.Name + "=" + ckAgo.Checked.ToString());
            this.conf[ckAgo.Name] = ckAgo.Checked.ToString();
            conf.Add(ckSet.Name + "=" + ckSet.Checked.ToString());
            this.conf[ckSet.Name] = ckSet.Checked.ToString();
            conf.Add(ckOtt.Name + "=" + ckOtt.Checked.ToString());
            this.conf[ckOtt.Name] = ckOtt.Checked.ToString();
            conf.Add(ckNov.Name + "=" + ckNov.Checked.ToString());
            this.conf[ckNov.Name] = ckNov.Checked.ToString();
            conf.Add(ckDic.Name + "=" + ckDic.Checked.ToString());
            this.conf[ckDic.Name] = ckDic.Checked.ToString();
            conf.Add(rgNRipetitori.Name + "=" + rgNRipetitori.SelectedIndex.ToString());
            this.conf[rgNRipetitori.Name] = rgNRipetitori.SelectedIndex.ToString();
            conf.Add(rgAes.Name + "=" + rgAes.SelectedIndex.ToString());
            this.conf[rgAes.Name] = rgAes.SelectedIndex.ToString();
            conf.Add(teKeyGlobal.Name + "=" + teKeyGlobal.Text);
            this.conf[teKeyGlobal.Name] = teKeyGlobal.Text;
            conf.Add(ckAlive.Name + "=" + ckAlive.Checked.ToString());
            this.conf[ckAlive.Name] = ckAlive.Checked.ToString();

            // The power entry is always written as the constant 12 and is not read from any
            // editor.
            conf.Add("lyPower" + "=" + "12");
            this.conf["lyPower"] = "12";

            conf.Add(ckAesAlive.Name + "=" + ckAesAlive.Checked.ToString());
            this.conf[ckAesAlive.Name] = ckAesAlive.Checked.ToString();

            conf.Add(ckFilterBMTBMP.Name + "=" + ckFilterBMTBMP.Checked.ToString());
            this.conf[ckFilterBMTBMP.Name] = ckFilterBMTBMP.Checked.ToString();

            // Every element is a string, so the conversion to String[] cannot fail on type.
            return (String[])conf.ToArray(typeof(String));
        }
    }
}
