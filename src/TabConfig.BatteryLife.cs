/*
 * Estimates battery life for the TabConfig control and keeps the schedule inputs it reads in a
 * valid state. computeBatteryLife turns the capacity spin, the active time window, the checked
 * weekdays and the optional months into usable milliamp-hours divided by scaled working hours, and
 * shows the result as text and as a coloured progress bar. Each schedule and capacity handler
 * re-runs that estimate after enforcing its own rule, such as at least one weekday or start
 * differing from end. The onSettingUpdate flag, raised while setConf applies a saved
 * configuration, suppresses the estimate and most corrections. Diagram reset, config-file listing,
 * status messages and the read-config command are also handled here.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Config_RFM_RPT3.utils;
using Config_RFM_RPT3.Properties;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Config_RFM_RPT3
{
    public partial class TabConfig : UserControl
    {
        /// <summary>
        /// Stops aTimer and puts the diagram shapes back to a thin border, Const.lastColor and
        /// their translated labels. rgNRipetitori index 0, 1 or 2 resets shapes 1, 1–2 or 1–3, and
        /// any other index leaves the shapes as they are.
        /// </summary>
        private void cleanDiagram()
        {
            int rdIndex = rgNRipetitori.SelectedIndex;
            aTimer.Enabled = false;
            if (rdIndex == 0)
            {
                if (shape1 != null)
                {
                    shape1.Appearance.BorderSize = 1;
                    shape1.Appearance.BorderColor = Const.lastColor;
                    shape1.Content = Utils.getTranslatedTextFromResx("shape1");
                }
            }

            if (rdIndex == 1)
            {
                if (shape1 != null)
                {
                    shape1.Appearance.BorderSize = 1;
                    shape1.Appearance.BorderColor = Const.lastColor;
                    shape1.Content = Utils.getTranslatedTextFromResx("shape1");
                }
                if (shape2 != null)
                {
                    shape2.Appearance.BorderSize = 1;
                    shape2.Appearance.BorderColor = Const.lastColor;
                    shape2.Content = Utils.getTranslatedTextFromResx("shape2");
                }
            }

            if (rdIndex == 2)
            {
                if (shape1 != null)
                {
                    shape1.Appearance.BorderSize =1;
                    shape1.Appearance.BorderColor = Const.lastColor;
                    shape1.Content = Utils.getTranslatedTextFromResx("shape1");
                }
                if (shape2 != null)
                {
                    shape2.Appearance.BorderSize = 1;
                    shape2.Appearance.BorderColor = Const.lastColor;
                    shape2.Content = Utils.getTranslatedTextFromResx("shape2");
                }
                if (shape3 != null)
                {
                    shape3.Appearance.BorderSize = 1;
                    shape3.Appearance.BorderColor = Const.lastColor;
                    shape3.Content = Utils.getTranslatedTextFromResx("shape3");
                }
            }

        }

        /// <summary>
        /// One-shot message clearing: it blanks lblMessage, restores black text and disables its
        /// own timer, so it fires once per enable.
        /// </summary>
        private void timerRemoveMessage_Tick(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            lblMessage.ForeColor = Color.Black;
            lbMessageTimer.Enabled = false;
        }


        /// <summary>
        /// At least one weekday must stay checked: unchecking the last one checks the sender again,
        /// which raises this handler once more before the estimate runs. While setConf applies a
        /// saved configuration the days are taken as they are.
        /// </summary>
        private void ckDays_CheckedChanged(object sender, EventArgs e)
        {
            //at least one 
            CheckEdit c = sender as CheckEdit;
            if (!onSettingUpdate && (ckMon.Checked == false && ckThu.Checked == false && ckWed.Checked == false && ckTue.Checked == false && ckFri.Checked == false && ckSat.Checked == false && ckSun.Checked == false))
            {
                c.Checked = true;
            }
            computeBatteryLife();
        }


        /// <summary>
        /// Fills cbConfigName with the names, without extension, of every file in Utils.CONF_PATH,
        /// then clears the selection so no configuration appears loaded.
        /// </summary>
        private void refreshConfigList()
        {
            string[] fileList = Directory.GetFiles(Utils.CONF_PATH);
            cbConfigName.Properties.Items.Clear();
            ComboBoxItemCollection c = cbConfigName.Properties.Items;
            for (int i = 0; i < fileList.Length; i++)
            {
                c.Add(Path.GetFileNameWithoutExtension(fileList[i]));
            }
            c.EndUpdate();
            cbConfigName.SelectedIndex = -1;
        }

        /// <summary>
        /// Shows the text found under a translation key, not the key itself, in the given colour.
        /// </summary>
        private void setlbMessage(string langObjectName, Color c)
        {
            lblMessage.Text = Utils.getTranslatedTextFromResx(langObjectName);
            lblMessage.ForeColor = c;
        }


        /// <summary>
        /// Does nothing while onSettingUpdate is set, so a configuration being applied field by
        /// field does not trigger an estimate for each change.
        /// </summary>
        private void computeBatteryLife()
        {
            if (onSettingUpdate) return;
            int mAhCapacity = 40000;
            double mAhCapacityUsable;
            int hourPeriodDuration = 0, minutesPeriodDuration = 0;
            int wrkHours = 0, wkMinutes = 0;
            int nDays = 0;

            try
            {
                // Dots are removed before parsing, so "40.000" becomes 40000. Int32.TryParse
                // always writes its out argument, so text that does not parse leaves mAhCapacity
                // at 0, not at 40000.
                string s = spinBattCapacity.Text;
                s = s.Replace(".","");
                Int32.TryParse(s, out mAhCapacity);
            }
            catch (Exception)
            {
            }

            // Only 80% of the nominal capacity is counted: 40000 mAh gives 32000.
            mAhCapacityUsable = mAhCapacity * 0.8;

            


            // Without a time window the device is counted as active for all 24 hours of each
            // selected day.
            if (ckHourInterval.Checked)
            {
                short hrFrom = Convert.ToInt16(cbFromHour.Text);
                short hrTo = Convert.ToInt16(cbToHour.Text);
                short minuteFrom = Convert.ToInt16(cbMinutes.Text);
                short minuteTo = Convert.ToInt16(cbMinutesTo.Text);
                
                // With equal start and end hours, the duration is kept in minutes alone; 10:50 to
                // 10:20 wraps past midnight to 20 - 50 + 1440 = 1410 minutes.
                if (hrFrom == hrTo){
                    if (minuteFrom <= minuteTo)
                    {
                        minutesPeriodDuration = minuteTo - minuteFrom;
                    } else if (minuteFrom > minuteTo)
                    {
                        minutesPeriodDuration = minuteTo - minuteFrom + 24*60;
                    }
                }
                else
                {
                    // Otherwise hours and minutes are counted separately, with an hour borrowed
                    // when the minutes run backward: 08:30 to 17:15 gives 9 hours, then 60 - 30 +
                    // 15 = 45 minutes and 8 hours. An end hour before the start wraps, so 22 to 06
                    // gives 24 - 16 = 8.
                    if (hrFrom < hrTo)
                    {
                        hourPeriodDuration = hrTo - hrFrom;
                    }
                    else
                    {
                        hourPeriodDuration = 24 - (hrFrom - hrTo);
                    }
                    if (minuteFrom <= minuteTo)
                    {
                        minutesPeriodDuration = minuteTo - minuteFrom;
                    }
                    else if(minuteFrom > minuteTo)
                    {
                        minutesPeriodDuration =  60 - minuteFrom + minuteTo;
                        hourPeriodDuration -= 1;
                    }
                }
                
            }
            else hourPeriodDuration = 24;

            // Each checked weekday adds 365 / 7 = 52 days per year in integer division, so five
            // weekdays give 260.
            if (ckMon.Checked) nDays += 365 / 7;
            if (ckTue.Checked) nDays += 365 / 7;
            if (ckWed.Checked) nDays += 365 / 7;
            if (ckThu.Checked) nDays += 365 / 7;
            if (ckFri.Checked) nDays += 365 / 7;
            if (ckSat.Checked) nDays += 365 / 7;
            if (ckSun.Checked) nDays += 365 / 7;

            wrkHours = 0; wkMinutes = 0;
            // With a month filter the selected days are spread evenly over the year: 260 days over
            // 6 months gives 6 * (260 / 12) = 6 * 21 = 126 days.
            if (ckMonthInterval.Checked)
            {
                int nMonthEnabled = 0;
                if (ckJan.Checked) nMonthEnabled++;
                if (ckFeb.Checked) nMonthEnabled++;
                if (ckMar.Checked) nMonthEnabled++;
                if (ckApr.Checked) nMonthEnabled++;
                if (ckMag.Checked) nMonthEnabled++;
                if (ckGiu.Checked) nMonthEnabled++;
                if (ckLug.Checked) nMonthEnabled++;
                if (ckAgo.Checked) nMonthEnabled++;
                if (ckSet.Checked) nMonthEnabled++;
                if (ckOtt.Checked) nMonthEnabled++;
                if (ckNov.Checked) nMonthEnabled++;
                if (ckDic.Checked) nMonthEnabled++;

                wrkHours = (nMonthEnabled*(nDays/12))* hourPeriodDuration;
                wkMinutes = (nMonthEnabled * (nDays / 12)) * minutesPeriodDuration;
            }
            else
            {
                wrkHours = nDays * hourPeriodDuration;
                wkMinutes = nDays * minutesPeriodDuration;
            }
            // Minutes are folded into hours and the total is scaled by 20. For 260 days of 8h45:
            // 2080 + 11700 / 60 = 2275 hours, times 20 gives 45500.
            double wrkHoursTotalOld = wkMinutes / 60.0 + wrkHours;
            double wrkHoursTotal = 20* wrkHoursTotalOld;
            double tmp;
            // The quotient is read as years. 32000 / 45500 = 0.703 gives 0 years and (int)(0.703 *
            // 12) = 8 months.
            tmp =  mAhCapacityUsable / wrkHoursTotal ;
            int battYears = (int)tmp;
            int battMonths = (int)(((tmp - ((int )tmp)) * 12));

            // The bar shows whole years times ten, capped at 100, so ten years or more fill it.
            int pbValue =  ((int)tmp)*10;
            if(pbValue > 100)   pbValue = 100;
            pbBattery.EditValue = pbValue;

            // Less than seven whole years draws the bar red; seven or more draws it green.
            if (battYears < 7)
            {
                pbBattery.Properties.StartColor = Color.Red;
                pbBattery.Properties.EndColor = Color.Red;
            }
            else
            {
                pbBattery.Properties.StartColor = Color.LimeGreen;
                pbBattery.Properties.EndColor = Color.LimeGreen;
            }
            // The resource strings are defaults, replaced by entries from Utils.lang when a
            // translation exists.
            string yearText = Resources.yearText;
            string monthText = Resources.monthText;
            string translated;
            if (Utils.lang.TryGetValue("yearText", out translated))
            {
                yearText = translated;
            }

            if (Utils.lang.TryGetValue("monthText", out translated))
            {
                monthText = translated;
            }

            string txt = "";
            // Beyond ten years only "> 10" is shown; exactly ten still shows the months.
            if(battYears > 10)
            {
                txt = yearText + " > 10";
            }
            else
            {
                txt = battYears.ToString() + " " + yearText;
                if(battMonths > 0)   txt = txt + " - " + battMonths.ToString() + " " + monthText;
            }
            lblbatteryDuration.Text = txt;
        }


        private void ckMonthInterval_CheckedChanged(object sender, EventArgs e)
        {
            computeBatteryLife();
        }

        private void cbPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            computeBatteryLife();
        }

        /// <summary>
        /// Appends one "HH:mm" entry per step from from up to but not including to, so 00:00 to
        /// 01:00 by 15 gives 00:00, 00:15, 00:30 and 00:45. offsetMinutes must be positive or the
        /// loop never reaches to. EndUpdate sits in finally so a failing Add does not leave the
        /// list stuck in update mode.
        /// </summary>
        private void addHourToCombo(int offsetMinutes, DateTime from, DateTime to)
        {
            ComboBoxItemCollection c = cbFromHour.Properties.Items;
            c.BeginUpdate();
            try
            {
                while (from < to)
                {
                    c.Add(from.ToString("HH:mm"));
                    from = from.AddMinutes(offsetMinutes);
                }
            }
            finally
            {
                c.EndUpdate();
            }
            cbFromHour.SelectedIndex = -1;

        }

        /// <summary>
        /// Start and end times may never be equal: the changed combo steps back one item, or
        /// forward at index 0. The reassignment raises this handler again, and the check then
        /// fails, so it stops. While setConf applies a saved configuration the hours are taken as
        /// they are.
        /// </summary>
        private void cbFromHour_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!onSettingUpdate && checkSameHour())
            {
                if (cbFromHour.SelectedIndex > 0)
                {
                    cbFromHour.SelectedIndex = cbFromHour.SelectedIndex - 1;
                }
                else
                {
                    cbFromHour.SelectedIndex = cbFromHour.SelectedIndex + 1;
                }
            }
            computeBatteryLife();
        }

        /// <summary>
        /// Compares the displayed texts of both hour combos and both minute combos, so a start
        /// equal to the end in all four counts as the same time.
        /// </summary>
        bool checkSameHour()
        {
            if (cbFromHour.Text.Equals(cbToHour.Text) && cbMinutes.Text.Equals(cbMinutesTo.Text))
            {
                return true;
            }
            else return false;
        }


        /// <summary>
        /// Keeps the same rule as the hour handlers, stepping back one item or forward at index 0,
        /// but unlike them it runs even while onSettingUpdate is set.
        /// </summary>
        private void cbMinutes_SelectedValueChanged(object sender, EventArgs e)
        {
            if (checkSameHour())
            {
                if (cbMinutes.SelectedIndex > 0)
                {
                    cbMinutes.SelectedIndex = cbMinutes.SelectedIndex - 1;
                }
                else
                {
                    cbMinutes.SelectedIndex = cbMinutes.SelectedIndex + 1;
                }
            }
            computeBatteryLife();
        }

        private void cbToHour_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!onSettingUpdate && checkSameHour())
            {
                if (cbToHour.SelectedIndex > 0)
                {
                    cbToHour.SelectedIndex = cbToHour.SelectedIndex - 1;
                }
                else
                {
                    cbToHour.SelectedIndex = cbToHour.SelectedIndex + 1;
                }
            }
            computeBatteryLife();
        }

        private void cbMinutesTo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (checkSameHour())
            {
                if (cbMinutesTo.SelectedIndex > 0)
                {
                    cbMinutesTo.SelectedIndex = cbMinutesTo.SelectedIndex - 1;
                }
                else
                {
                    cbMinutesTo.SelectedIndex = cbMinutesTo.SelectedIndex + 1;
                }
            }
            computeBatteryLife();
        }

        private void ckHourInterval_CheckedChanged(object sender, EventArgs e)
        {
            computeBatteryLife();
        }

        /// <summary>
        /// Saves the capacity only after PwdForm returns OK, writing the spin text under
        /// "battCapacity" in the user config section; a failing write is ignored silently. Any
        /// other dialog result shows the error box.
        /// </summary>
        private void btnSaveCapacity_Click(object sender, EventArgs e)
        {
            PwdForm f = new PwdForm();
            DialogResult diag = f.ShowDialog();
            if (diag == DialogResult.OK)
            {
                try
                {
                    Utils.SetMyConfigValue(Resources.ConfigUserSection, "battCapacity", spinBattCapacity.Text);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                MessageBox.Show("Wrong Password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void spinBattCapacity_EditValueChanged(object sender, EventArgs e)
        {
            computeBatteryLife();   
        }

        /// <summary>
        /// A running programming session is cancelled first: message cleared, controls re-enabled,
        /// its timer stopped and the step counter and button text reset. Read mode is then entered,
        /// timerReadConfig started and the click time recorded in clickReadconfig.
        /// </summary>
        private void btnReadConfig_Click(object sender, EventArgs e)
        {
            //was in programming mode cancel.
            if (configManager.programMode == true)
            {
                setlbMessage("", Color.Black);
                enableDisableControls(true);
                configManager.programMode = false;
                timerUpdateProgInterface.Enabled = false;
                configManager.stepConf = 0;
                btnStartStopConfig.Text = Utils.getTranslatedTextFromResx("textBtnConfigStart");
            }


            configManager.readConfigMode = true;
            timerReadConfig.Enabled = true;
            clickReadconfig = DateTime.Now;
            setlbMessage("smsReadConf", Color.Black);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-held components are disposed only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
