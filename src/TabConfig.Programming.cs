/*
 * Drives the configuration tab's programming workflow: it loads saved settings into the form
 * controls, builds the configuration datagram through configManager, and follows the device
 * exchange with timers that poll flags set on configManager. Programming runs as a chain of steps,
 * one per device, up to the index chosen in rgNRipetitori. Each acknowledged step advances
 * stepConf, rebuilds the datagram and moves the diagram highlight; the last step marks the shapes
 * green and leaves program mode through setInitConf. Reading a configuration waits for one
 * acknowledgement, then decodes fixed byte offsets of configManager.configDatagram into a text
 * report shown in a dialog. Both ACK timers share waitACK, processedACK, lastConfigSentDate and
 * serialNumACK, and reset them the same way after a success or a 2000 ms timeout.
 */
using Config_RFM_RPT3.utils;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Timer = System.Windows.Forms.Timer;
namespace Config_RFM_RPT3
{
    public partial class TabConfig : UserControl
    {
        /// <summary>
        /// Fills every settings control from the stored file nameFile + ".txt", using each
        /// control's Name as the key, so a renamed control no longer finds its saved value.
        /// </summary>
        private void setConf(string nameFile)
        {
            // Replaces the whole conf collection, so setUpDictCOnf adds later entries to what was
            // loaded here.
            conf = Utils.loadConfigurations(nameFile + ".txt");
            // The flag is true only while the controls are being written and is cleared before
            // computeBatteryLife runs at the end.
            onSettingUpdate = true;

            String value = "";
            // HourInterval
            conf.TryGetValue(ckHourInterval.Name, out value);
            // A missing key leaves value null, and Convert.ToBoolean(null) gives false, so an
            // absent setting shows unchecked. A stored "True" or "False", as bool.ToString writes
            // them, parses case-insensitively. An empty string would raise a FormatException.
            ckHourInterval.Checked = Convert.ToBoolean(value);
            // FromHour
            conf.TryGetValue(cbFromHour.Name, out value);
            // The hour boxes take the raw text first and fall back below only when the key is
            // missing or the text is empty; any other text is shown as stored.
            cbFromHour.Text = value;
            if (String.IsNullOrEmpty(value))
            {
                // Default start hour when nothing is stored.
                cbFromHour.Text = "8";
            }
            // ToHour
            conf.TryGetValue(cbToHour.Name, out value);
            cbToHour.Text = value;
            if (String.IsNullOrEmpty(value))
            {
                // Default end hour when nothing is stored.
                cbToHour.Text = "18";
            }
            // Monday
            conf.TryGetValue(ckMon.Name, out value);
            ckMon.Checked = Convert.ToBoolean(value);
            // Tuesday
            conf.TryGetValue(ckTue.Name, out value);
            ckTue.Checked = Convert.ToBoolean(value);
            // Wednesday
            conf.TryGetValue(ckWed.Name, out value);
            ckWed.Checked = Convert.ToBoolean(value);
            // Thursday
            conf.TryGetValue(ckThu.Name, out value);
            ckThu.Checked = Convert.ToBoolean(value);
            // Friday
            conf.TryGetValue(ckFri.Name, out value);
            ckFri.Checked = Convert.ToBoolean(value);
            // Saturday
            conf.TryGetValue(ckSat.Name, out value);
            ckSat.Checked = Convert.ToBoolean(value);
            // Sunday
            conf.TryGetValue(ckSun.Name, out value);
            ckSun.Checked = Convert.ToBoolean(value);
            // MonthsInterval
            conf.TryGetValue(ckMonthInterval.Name, out value);
            ckMonthInterval.Checked = Convert.ToBoolean(value);
            // Gennaio
            conf.TryGetValue(ckJan.Name, out value);
            ckJan.Checked = Convert.ToBoolean(value);
            // Febbraio
            conf.TryGetValue(ckFeb.Name, out value);
            ckFeb.Checked = Convert.ToBoolean(value);
            // Marzo
            conf.TryGetValue(ckMar.Name, out value);
            ckMar.Checked = Convert.ToBoolean(value);
            // Aprile
            conf.TryGetValue(ckApr.Name, out value);
            ckApr.Checked = Convert.ToBoolean(value);
            // Maggio
            conf.TryGetValue(ckMag.Name, out value);
            ckMag.Checked = Convert.ToBoolean(value);
            // Giugno
            conf.TryGetValue(ckGiu.Name, out value);
            ckGiu.Checked = Convert.ToBoolean(value);
            // Luglio
            conf.TryGetValue(ckLug.Name, out value);
            ckLug.Checked = Convert.ToBoolean(value);
            // Agosto
            conf.TryGetValue(ckAgo.Name, out value);
            ckAgo.Checked = Convert.ToBoolean(value);
            // Settembre
            conf.TryGetValue(ckSet.Name, out value);
            ckSet.Checked = Convert.ToBoolean(value);
            // Ottobre
            conf.TryGetValue(ckOtt.Name, out value);
            ckOtt.Checked = Convert.ToBoolean(value);
            // Novembre
            conf.TryGetValue(ckNov.Name, out value);
            ckNov.Checked = Convert.ToBoolean(value);
            // Dicembre
            conf.TryGetValue(ckDic.Name, out value);
            ckDic.Checked = Convert.ToBoolean(value);
            // NumRipetitori
            int myInt = -1;
            // A missing key passes null to int.TryParse, which fails and sets myInt to 0, so the
            // -1 initial value never reaches SelectedIndex; a missing or unparsable count selects
            // index 0.
            conf.TryGetValue(rgNRipetitori.Name, out value);
            int.TryParse(value, out myInt);
            // This index is also the last programming step: timerUpdateProgInterface_Tick compares
            // stepConf against it to decide when the chain ends.
            rgNRipetitori.SelectedIndex = myInt;
            // Aes128
            conf.TryGetValue(rgAes.Name, out value);
            int.TryParse(value, out myInt);
            // myInt is reused from the previous parse, but TryParse overwrites it on both success
            // and failure, so a bad value here also gives index 0.
            rgAes.SelectedIndex = myInt;
            // keyGlobal
            conf.TryGetValue(teKeyGlobal.Name, out value);
            // The key text is shown as stored, and a missing key leaves the box empty;
            // prepareConfigData later sends this text as the global key.
            teKeyGlobal.Text = value;
            // Alive
            conf.TryGetValue(ckAlive.Name, out value);
            ckAlive.Checked = Convert.ToBoolean(value);

            // aes alive
            conf.TryGetValue(ckAesAlive.Name, out value);
            ckAesAlive.Checked = Convert.ToBoolean(value);

            // filter bmt bmp
            conf.TryGetValue(ckFilterBMTBMP.Name, out value);
            ckFilterBMTBMP.Checked = Convert.ToBoolean(value);

            // Cleared only after every control is set, so all the assignments above run while the
            // flag is true.
            onSettingUpdate = false;
            // Recomputed once after the whole load, from the final control values.
            computeBatteryLife();
        }

        // load config from file
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (cbConfigName.SelectedIndex == -1)
            {

            }
            else
            {
                // The selected item's text is the file name without extension; setConf adds
                // ".txt".
                setConf(cbConfigName.SelectedItem.ToString());
                // Clearing the selection means the same name must be picked again before another
                // load.
                cbConfigName.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Gathers the encoded settings bytes from conf0, conf1, conf2, conf3 and conf5, and passes
        /// them to configManager with the key text. It runs when programming starts and again
        /// before each later step, so a step always sends the current control values.
        /// </summary>
        public void prepareConfigData()
        {
            byte locConf0 = conf0();
            byte[] locConf1 = conf1();
            byte[] locConf2 = conf2();
            byte locConf3 = conf3();
            byte locConf5 = conf5();

            // The last argument is true only when the AES option selected is the individual-key
            // entry, rgAES_IndexIndividualKey.
            configManager.prepareConfigDatagram(locConf0, locConf1, locConf2, locConf3, locConf5, teKeyGlobal.Text, rgAes.SelectedIndex == rgAES_IndexIndividualKey);
        }
        //GESTIONE	TIMER

        private void timerUpdateProgInterface_Tick(System.Object sender, System.EventArgs e)
        {
            // Runs before the ACK handling below, so when a finish notice and an acknowledgement
            // arrive on the same tick, the diagram labels set in this tick already show the new
            // serial.
            if (configManager.showFinishProg)
            {
                configManager.showFinishProg = false;
                // Only the first four bytes of dataToShow become the serial. For example, bytes
                // 0x12 0x34 0xAB 0xCD give the text 12 34 AB CD joined with no spaces, which
                // changeDiagram and setConfEndDiagram append to the shape labels.
                byte[] serial4 = new byte[4];
                serial4[0] = configManager.dataToShow[0];
                serial4[1] = configManager.dataToShow[1];
                serial4[2] = configManager.dataToShow[2];
                serial4[3] = configManager.dataToShow[3];
                serial = ByteUtils.ByteToHexWithoutSpace(serial4);
            }

            // Nothing is checked unless a datagram is waiting for its acknowledgement.
            if (configManager.waitACK)
            {
                TimeSpan ts1 = DateTime.Now - configManager.lastConfigSentDate;
                // lastConfigSentDate is the send time, so more than 2000 ms without processedACK
                // counts as a failed step. The failure message names the step that timed out.
                if (ts1.TotalMilliseconds > 2000)
                {
                    lblMessage.Text = Utils.getTranslatedTextFromResx("smsConfKo") + " : " + configManager.stepConf.ToString();
                    lblMessage.ForeColor = System.Drawing.Color.Red;

                    // Resetting to a fixed old date, clearing waitACK and emptying serialNumACK
                    // returns the exchange state to idle. The same reset happens on success and in
                    // timerReadConfig_Tick.
                    configManager.lastConfigSentDate = new DateTime(2000, 1, 1);
                    configManager.waitACK = false;
                    // Program mode is left on after a timeout; the timer keeps running while the
                    // user decides whether to stop.
                    configManager.serialNumACK = "";
                }
                else
                {
                    if (configManager.processedACK)
                    {
                        configManager.processedACK = false;
                        configManager.waitACK = false;
                        configManager.lastConfigSentDate = new DateTime(2000, 1, 1);
                        configManager.serialNumACK = "";

                        // Reached the last device. For example, with index 2 in rgNRipetitori,
                        // acknowledgements at steps 0 and 1 advance the chain, and the one at step
                        // 2 ends it here.
                        if (configManager.stepConf == rgNRipetitori.SelectedIndex)
                        {
                            setConfEndDiagram(configManager.stepConf);

                            // aTimer is turned on only when the chain completes.
                            aTimer.Enabled = true;
                            // programMode is still true here, so setInitConf takes its stop
                            // branch: it unlocks the controls, stops this timer and resets
                            // stepConf to 0.
                            setInitConf();
                            // Set after setInitConf because that call clears the message label.
                            lblMessage.Text = Utils.getTranslatedTextFromResx("smsConfOk");
                            lblMessage.ForeColor = System.Drawing.Color.DarkGreen;
                        }
                        else
                        {
                            // The message announces the next step. Only steps 0 and 1 have a text,
                            // which fits a chain of at most three steps in the diagram.
                            switch (configManager.stepConf)
                            {
                                case 0:
                                    lblMessage.Text = Utils.getTranslatedTextFromResx("smsCof2Started");
                                    lblMessage.ForeColor = System.Drawing.Color.DarkGreen;
                                    break;
                                case 1:
                                    lblMessage.Text = Utils.getTranslatedTextFromResx("smsCof3Started");
                                    lblMessage.ForeColor = System.Drawing.Color.DarkGreen;
                                    break;
                            }
                            // Incremented before prepareConfigData and changeDiagram so that both
                            // work on the new step.
                            configManager.stepConf = configManager.stepConf + 1;
                            prepareConfigData();
                            changeDiagram(configManager.stepConf);
                        }
                    }
                }
            }
        }


        private void timerReadConfig_Tick(System.Object sender, System.EventArgs e)
        {
            // Waits for a single acknowledgement of the read request. Unlike programming, a read
            // has no further steps.
            if (configManager.waitACK)
            {
                TimeSpan ts1 = DateTime.Now - configManager.lastConfigSentDate;
                // Same 2000 ms limit and idle reset as programming, but it also leaves read mode
                // and stops this timer.
                if (ts1.TotalMilliseconds > 2000)
                {
                    lblMessage.Text = Utils.getTranslatedTextFromResx("smsReadConfKo");
                    lblMessage.ForeColor = System.Drawing.Color.Red;

                    configManager.lastConfigSentDate = new DateTime(2000, 1, 1);
                    configManager.waitACK = false;
                    configManager.serialNumACK = "";
                    configManager.readConfigMode = false;
                    timerReadConfig.Enabled = false;
                    // Clears the failure text set just above, so the red message is replaced on
                    // the same tick.
                    setlbMessage("", System.Drawing.Color.Black);
                }
                else
                {
                    if (configManager.processedACK)
                    {
                        // Copied before serialNumACK is cleared so that the dialog can still show
                        // which device answered.
                        String serial = configManager.serialNumACK;
                        configManager.processedACK = false;
                        configManager.waitACK = false;
                        configManager.lastConfigSentDate = new DateTime(2000, 1, 1);
                        configManager.serialNumACK = "";
                        configManager.readConfigMode = false;
                        timerReadConfig.Enabled = false;

                        StringBuilder readConfigMessage = new StringBuilder();

                        // Every offset decoded below is at most 53, so a datagram with more than
                        // 54 bytes holds them all. Anything shorter, or no datagram at all, is
                        // reported as a failed read.
                        if (configManager.configDatagram != null && configManager.configDatagram.Length > 54)
                        {
                            // BitConverter.ToString writes each byte as two hex digits plus a
                            // dash, three characters per byte, so Substring(66) starts the shown
                            // text at byte 22.
                            readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_datagram") + ": " + BitConverter.ToString(configManager.configDatagram).Substring(66));

                            String pattern = "dd-MM-yy HH:mm:ss";
                            // Builds "dd-MM-yy HH:mm:ss" from datagram bytes 22, 24, 25, 26, 27,
                            // 28; byte 23 is skipped. When a byte prints as an out-of-range
                            // field, such as a zero day, the digits are shown as they are.
                            String dataOra = Utils.printByte(configManager.configDatagram[22]) + "-" + Utils.printByte(configManager.configDatagram[24]) + "-" + Utils.printByte(configManager.configDatagram[25]) + " " + Utils.printByte(configManager.configDatagram[26]) + ":" + Utils.printByte(configManager.configDatagram[27]) + ":" + Utils.printByte(configManager.configDatagram[28]);

                            DateTime dataOraConfMD;
                            // InvariantCulture with the exact pattern means only in-range fields
                            // parse. On success the date is shown in the current culture's format,
                            // otherwise the raw dd-MM-yy text is shown.
                            bool dataOraValida = DateTime.TryParseExact(dataOra, pattern, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dataOraConfMD);
                            readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_dataora") + ": " + (dataOraValida ? dataOraConfMD.ToString() : dataOra));

                            // Byte 29 is a set of on/off flags, split into eight bits by
                            // Utils.ConvertNumberToBinaryArray. The fixed indexes below depend on
                            // the bit order that helper returns.
                            int[] onOffArray = Utils.ConvertNumberToBinaryArray(8, configManager.configDatagram[29]);
                            byte[] twoByte = new byte[2];
                            int fieldValue;

                            bool first;
                            // Each flag adds its own line. The lines are added in the order 0, 1,
                            // 7 and 4, not in index order.
                            if (onOffArray[0] == 1)
                            {
                                readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_inviadataora"));
                            }
                            if (onOffArray[1] == 1)
                            {
                                readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_alive"));
                            }
                            if (onOffArray[7] == 1)
                            {
                                readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_enableAES"));
                            }
                            if (onOffArray[4] == 1)
                            {
                                readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_updateRTC"));
                            }
                            // Flags 2 and 3 together encode a hop value from 0 to 3, with flag 3
                            // worth 2 and flag 2 worth 1. For example, flag 2 on and flag 3 off
                            // gives 1, and both on give 3.
                            if (onOffArray[2] == 1)
                            {
                                if (onOffArray[3] == 1)
                                    readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_hopFunction") + " 3");
                                else
                                    readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_hopFunction") + " 1");
                            }
                            else
                            {
                                if (onOffArray[3] == 1)
                                    readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_hopFunction") + " 2");
                                else
                                    readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_hopFunction") + " 0");
                            }
                            // When the time-window flag is on, bytes 32 and 33 hold the start and
                            // bytes 34 and 35 hold the end. Each pair is passed higher offset
                            // first and shown through Utils.getFasciaoraria.
                            if (onOffArray[5] == 1)
                            {
                                readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_trasmitOnlyTime"));
                                twoByte[0] = configManager.configDatagram[33];
                                twoByte[1] = configManager.configDatagram[32];
                                fieldValue = Utils.Convert2bytesHexaFormatToUInt(twoByte);
                                readConfigMessage.Append(Utils.getTranslatedTextFromResx("config_fascia") + ": " + Utils.getFasciaoraria(fieldValue) + " - ");
                                twoByte[0] = configManager.configDatagram[35];
                                twoByte[1] = configManager.configDatagram[34];
                                fieldValue = Utils.Convert2bytesHexaFormatToUInt(twoByte);
                                readConfigMessage.Append(Utils.getFasciaoraria(fieldValue));
                                readConfigMessage.Append(System.Environment.NewLine);
                            }
                            // Bytes 30 and 31 hold a twelve-bit month mask, again passed higher
                            // offset first.
                            if (onOffArray[6] == 1)
                            {
                                readConfigMessage.AppendLine(Utils.getTranslatedTextFromResx("config_trasmitOnlyMonth"));
                                twoByte[0] = configManager.configDatagram[31];
                                twoByte[1] = configManager.configDatagram[30];
                                fieldValue = Utils.Convert2bytesHexaFormatToUInt(twoByte);
                                readConfigMessage.Append(Utils.getTranslatedTextFromResx("config_mesi") + ": ");
                                int[] mesiArray = Utils.ConvertNumberToBinaryArray(12, fieldValue);
                                first = true;
                                // The first flag raised is written bare and later ones get a ", "
                                // prefix, so the list has no leading separator. With no months
                                // set, the line holds only its label.
                                for (int i = 0; i < 12; i++)
                                {
                                    if (mesiArray[i] == 1)
                                        if (first)
                                        {
                                            readConfigMessage.Append(Utils.getShortMesi()[i]);
                                            first = false;
                                        }
                                        else
                                        {
                                            readConfigMessage.Append(", " + Utils.getShortMesi()[i]);
                                        }
                                }
                                readConfigMessage.Append(System.Environment.NewLine);
                            }
                            // The weekday mask in byte 36 is always shown, whatever the flags say,
                            // with the same comma logic as the months.
                            fieldValue = configManager.configDatagram[36];
                            int[] giorniSettimanaArray = Utils.ConvertNumberToBinaryArray(7, fieldValue);
                            readConfigMessage.Append(Utils.getTranslatedTextFromResx("config_giorni_settimana") + ": ");
                            first = true;
                            for (int i = 0; i < 7; i++)
                            {
                                if (giorniSettimanaArray[i] == 1)
                                    if (first)
                                    {
                                        readConfigMessage.Append(Utils.getGiorniSettimana()[i]);
                                        first = false;
                                    }
                                    else
                                        readConfigMessage.Append(", " + Utils.getGiorniSettimana()[i]);
                            }
                            readConfigMessage.Append(System.Environment.NewLine);
                            fieldValue = configManager.configDatagram[53];
                            String powerValueString = "";
                            // Byte 53 is matched against five known codes. Any other value leaves
                            // powerValueString empty, so the line ends after the label.
                            switch (fieldValue)
                            {
                                case 192:
                                    powerValueString = "12 dBm";
                                    break;
                                case 197:
                                    powerValueString = "10 dBm";
                                    break;
                                case 205:
                                    powerValueString = "7 dBm";
                                    break;
                                case 134:
                                    powerValueString = "5 dBm";
                                    break;
                                case 80:
                                    powerValueString = "0 dBm";
                                    break;
                            }
                            readConfigMessage.Append(Utils.getTranslatedTextFromResx("config_potenza") + ": " + powerValueString);

                            // The status text is cleared before ShowDialog, which blocks until the
                            // report is closed.
                            setlbMessage("", System.Drawing.Color.Black);
                            // The using block disposes the form once the modal dialog returns.
                            using (ReadConfigForm tmpForm = new ReadConfigForm(serial, readConfigMessage.ToString()))
                            {
                                tmpForm.ShowDialog();
                            }
                        }
                        else
                        {
                            // setlbMessage is given the resource key here but an empty string
                            // elsewhere.
                            setlbMessage("smsReadConfKo", System.Drawing.Color.Red);
                        }
                    }
                }
            }
            else
            {
                // With no acknowledgement pending, read mode is kept for up to 60000 ms after the
                // read click and is then switched off along with this timer.
                TimeSpan ts1 = DateTime.Now - clickReadconfig;
                if (ts1.TotalMilliseconds > 60000)
                {
                    configManager.readConfigMode = false;
                    timerReadConfig.Enabled = false;
                    setlbMessage("", System.Drawing.Color.Black);
                }
            }
        }

        // Operazioni Diagramma

        private void changeDiagram(int step)
        {
            // If a shape has been removed from the diagram, accessing it here throws, and the
            // catch shows the smsDiagramDeleted message.
            try
            {
                if (step == 0 && configManager.programMode)
                {
                    // Step 0 starts a new run: shape1 gets the highlight, and shapes 2 and 3 go
                    // back to a thin border in Const.lastColor with their plain labels, clearing
                    // any serials from an earlier run.
                    shape1.Appearance.BorderSize = 10;
                    shape1.Appearance.BorderColor = System.Drawing.Color.Yellow;
                    shape1.Content = Utils.getTranslatedTextFromResx("shape1");

                    //verifico prima che l'aspetto sia non null, questo perchè se è pulito tenta di settarlo ma va in errore
                    if (shape2 != null && shape2.Appearance != null) {
                        shape2.Appearance.BorderSize = 1;
                        shape2.Appearance.BorderColor = Const.lastColor;
                        shape2.Content = Utils.getTranslatedTextFromResx("shape2");
                    }

                    //verifico prima che l'aspetto sia non null, questo perchè se è pulito tenta di settarlo ma va in errore
                    if (shape3 != null && shape3.Appearance != null)
                    {
                        shape3.Appearance.BorderSize = 1;                        
                        shape3.Appearance.BorderColor = Const.lastColor;
                        shape3.Content = Utils.getTranslatedTextFromResx("shape3");
                    }
                }
                else
                if (step == 1 && configManager.programMode)
                {
                    // shape1 was acknowledged at step 0, so it turns green and shows the serial
                    // read back from that device.
                    shape1.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape1.Content = Utils.getTranslatedTextFromResx("shape1") + " - " + serial;
                    shape2.Appearance.BorderSize = 10;
                    shape2.Appearance.BorderColor = System.Drawing.Color.Yellow;
                }
                else
                if (step == 2 && configManager.programMode)
                {
                    // Same hand-over from shape2 to shape3 at the last step.
                    shape2.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape2.Content = Utils.getTranslatedTextFromResx("shape2") + " - " + serial;
                    shape3.Appearance.BorderSize = 10;
                    shape3.Appearance.BorderColor = System.Drawing.Color.Yellow;
                }
                else if (!configManager.programMode)
                {
                    // Reached when not in program mode, whatever the step.
                    loadDiagramLang();
                }
            }
            catch (System.Exception e)
            {
                setlbMessage("smsDiagramDeleted", System.Drawing.Color.Red);
            }
        }
        /// <summary>
        /// Marks every shape up to and including the final step green with a thick border. Only the
        /// last shape gets the serial here, because earlier shapes got theirs from changeDiagram as
        /// the chain moved on. For example, step 1 greens shape1 and shape2 and labels shape2.
        /// </summary>
        private void setConfEndDiagram(int step)
        {
            try
            {
                // The three checks are independent ifs, but only one can match a given step.
                if (step == 0)
                {
                    shape1.Appearance.BorderSize = 10;
                    shape1.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape1.Content = Utils.getTranslatedTextFromResx("shape1") + " - " + serial;
                }
                if (step == 1)
                {
                    shape1.Appearance.BorderSize = 10;
                    shape2.Appearance.BorderSize = 10;
                    shape1.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape2.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape2.Content = Utils.getTranslatedTextFromResx("shape2") + " - " + serial;
                }
                if (step == 2)
                {
                    shape1.Appearance.BorderSize = 10;
                    shape2.Appearance.BorderSize = 10;
                    shape3.Appearance.BorderSize = 10;
                    shape1.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape2.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape3.Appearance.BorderColor = System.Drawing.Color.Green;
                    shape3.Content = Utils.getTranslatedTextFromResx("shape3") + " - " + serial;
                }
            }
            catch (System.Exception e)
            {
                // Same removed-shape handling as in changeDiagram.
                setlbMessage("smsDiagramDeleted", System.Drawing.Color.Red);
            }

        }

        /// <summary>
        /// Re-applies translated labels to every diagram shape, picking the resource key from the
        /// shape's geometry and position rather than from a stored identifier, then resets the
        /// three step shapes to their plain labels.
        /// </summary>
        private void loadDiagramLang()
        {
            foreach (DiagramItem item in diagramControl1.Items)
            {
                if (item is DiagramShape)
                {
                    // The shape kind comes from the DevExpress shape name, so changing a shape's
                    // kind in the designer changes which label it gets.
                    if (((DiagramShape)item).Shape.Name == "Octagon")
                    {
                        ((DiagramShape)item).Content = Utils.getTranslatedTextFromResx("shapeMeter");
                    }
                    if (((DiagramShape)item).Shape.Name == "Rectangle")
                    {
                        // Among rectangles, height 100 marks the SMGW box. Other rectangles are
                        // told apart by vertical position: a Y above 300 gets the second
                        // description.
                        if (((DiagramShape)item).Size.Height == 100)
                        {
                            ((DiagramShape)item).Content = Utils.getTranslatedTextFromResx("shapeSMGW");
                        }
                        else
                        {
                            if (item.Y > 300)
                            {
                                ((DiagramShape)item).Content = Utils.getTranslatedTextFromResx("shapeDesc2");
                            }
                            else
                            {
                                ((DiagramShape)item).Content = Utils.getTranslatedTextFromResx("shapeDesc1");
                            }
                        }
                    }
                    // Keeps only the last character of the current label, so a label ending in 2
                    // becomes the translated level text plus " 2". This relies on Content being
                    // non-empty.
                    if (((DiagramShape)item).Shape.Name == "Document")
                    {
                        ((DiagramShape)item).Content = Utils.getTranslatedTextFromResx("shapeLevel") + " " + ((DiagramShape)item).Content.Substring(((DiagramShape)item).Content.Length - 1);
                    }
                }
            }

            //verifico prima che l'aspetto sia non null, questo perchè se è pulito tenta di settarlo ma va in errore
            if (shape1 != null && shape1.Appearance != null) {
                shape1.Content = Utils.getTranslatedTextFromResx("shape1");
            }

            //verifico prima che l'aspetto sia non null, questo perchè se è pulito tenta di settarlo ma va in errore
            if (shape3 != null && shape3.Appearance != null) {
                shape3.Content = Utils.getTranslatedTextFromResx("shape3");
            }

            //verifico prima che l'aspetto sia non null, questo perchè se è pulito tenta di settarlo ma va in errore
            if (shape2 != null && shape2.Appearance != null) {
                shape2.Content = Utils.getTranslatedTextFromResx("shape2");
            }

            //verifico prima che l'aspetto sia non null, questo perchè se è pulito tenta di settarlo ma va in errore
            if (shape3 != null && shape3.Appearance != null) {
                shape3.Content = Utils.getTranslatedTextFromResx("shape3");
            }
        }

        // setting screen
        private void setUpDictCOnf()
        {
            conf.Add(ckHourInterval.Name, ckHourInterval.Checked.ToString());
            conf.Add(cbFromHour.Name, cbFromHour.Text);
            conf.Add(cbToHour.Name, cbToHour.Text);
            conf.Add(ckMon.Name, ckMon.Checked.ToString());
            conf.Add(ckTue.Name, ckTue.Checked.ToString());
            conf.Add(ckWed.Name, ckWed.Checked.ToString());
            conf.Add(ckThu.Name, ckThu.Checked.ToString());
            conf.Add(ckFri.Name, ckFri.Checked.ToString());
            conf.Add(ckSat.Name, ckSat.Checked.ToString());
            conf.Add(ckSun.Name, ckSun.Checked.ToString());
            conf.Add(ckMonthInterval.Name, ckMonthInterval.Checked.ToString());
            conf.Add(ckJan.Name, ckJan.Checked.ToString());
            conf.Add(ckFeb.Name, ckFeb.Checked.ToString());
            conf.Add(ckMar.Name, ckMar.Checked.ToString());
            conf.Add(ckApr.Name, ckApr.Checked.ToString());
            conf.Add(ckMag.Name, ckMag.Checked.ToString());
            conf.Add(ckGiu.Name, ckGiu.Checked.ToString());
            conf.Add(ckLug.Name, ckLug.Checked.ToString());
            conf.Add(ckAgo.Name, ckAgo.Checked.ToString());
            conf.Add(ckSet.Name, ckSet.Checked.ToString());
            conf.Add(ckOtt.Name, ckOtt.Checked.ToString());
            conf.Add(ckNov.Name, ckNov.Checked.ToString());
            conf.Add(ckDic.Name, ckDic.Checked.ToString());
            // Stored as the selected index text, which setConf turns back into an index with
            // int.TryParse.
            conf.Add(rgNRipetitori.Name, rgNRipetitori.SelectedIndex.ToString());
            conf.Add(rgAes.Name, rgAes.SelectedIndex.ToString());
            conf.Add(teKeyGlobal.Name, teKeyGlobal.Text);
            conf.Add(ckAlive.Name, ckAlive.Checked.ToString());
        }

        // Enabling/Disabling Controls
        private void enableDisableControls(bool setEneblaTo)
        {
            rgNRipetitori.Enabled = setEneblaTo;
            lykeyAes.Enabled = setEneblaTo;
            lyGrpMonths.Enabled = setEneblaTo;
            lyGrpWeekDay.Enabled = setEneblaTo;
            lyGrpHours.Enabled = setEneblaTo;
            lyConfig.Enabled = setEneblaTo;
            lyTelAlive.Enabled = setEneblaTo;
        }

        //gestione Bottone Start/Stop

        private void setInitConf()
        {
            if (configManager.programMode)
            {
                // chiudo modalità config
                setlbMessage("", System.Drawing.Color.Black);
                // Stopping unlocks the controls and halts the progress timer. It does not clear
                // waitACK, so an acknowledgement still pending is left as it is.
                enableDisableControls(true);
                configManager.programMode = false;
                timerUpdateProgInterface.Enabled = false;
                // Reset so that the next run starts again from the first device.
                configManager.stepConf = 0;
                btnStartStopConfig.Text = Utils.getTranslatedTextFromResx("textBtnConfigStart");
            }
            else
            {
                // inizio modalità config
                setlbMessage("smsCof1Started", System.Drawing.Color.Black);
                btnStartStopConfig.Text = Utils.getTranslatedTextFromResx("textBtnConfigStop");
                // The controls are locked before the datagram is built, so the values sent match
                // what stays on screen.
                enableDisableControls(false);
                // Must be set before changeDiagram(0), which only highlights shapes in program
                // mode and otherwise just reloads the labels.
                configManager.programMode = true;

                prepareConfigData();
                // Polling for the first acknowledgement starts only after the first datagram is
                // prepared.
                timerUpdateProgInterface.Enabled = true;
                changeDiagram(0);
            }
        }

        /// <summary>
        /// Each tick calls cleanDiagram, and the timer itself is left enabled.
        /// </summary>
        private void timerRemoveHighlighted_Tick(object sender, EventArgs e)
        {
            cleanDiagram();
        }
    }
}
