/*
 * Lets the user edit a connected display device's settings before moving on to the page that
 * writes them: clock offset, Bluetooth on or off, rate-of-condition period, and twelve alert
 * thresholds, either taken from an application preset or typed in by hand. The constructor fills
 * in the text and the preset table. Load subscribes to the device's TargetChanged events, and
 * Shown copies the device targets into the controls. After that, data flows both ways. Each
 * control's change handler writes a new Target on the device, and each device TargetChanged
 * handler reloads the matching control. Every page change unsubscribes first, so a page that has
 * been left no longer reacts to the shared device object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralnelix.Pages
{
    public partial class WizDisplay : Page
    {
        /// <summary>
        /// The device being configured, shared with the pages before and after this one. Every edit
        /// on this page goes into one of its Target properties rather than into a local copy.
        /// </summary>
        private readonly Serial.Devices.Display display;
        private enum EAlert
        {
            PosConditionWarning,
            PosConditionAlarm,
            NegConditionWarning,
            NegConditionAlarm,
            PosTemperatureWarning,
            PosTemperatureAlarm,
            NegTemperatureWarning,
            NegTemperatureAlarm,
            PosRateOfCondWarning,
            PosRateOfCondAlarm,
            NegRateOfCondWarning,
            NegRateOfCondAlarm
        }

        public WizDisplay(Serial.Devices.Display display)
        {
            // A null device is rejected before any control exists, so every later handler can use
            // display without a null check.
            this.display = display ?? throw new ArgumentNullException(nameof(display));
            // Controls must exist before the text, visibility and range settings below can be
            // applied to them.
            InitializeComponent();

            // Layout is held off for the many text and visibility changes that follow and is
            // resumed once at the end of the constructor.
            SuspendLayout();

            // The Next button gets the upload images because the next page is the one that writes
            // these settings to the device.
            menuBar.Text = string.Format(Properties.Resources.StrFmtConfigureDevice, Branding.StrOqdeLong);
            menuBar.BtnNextImages = StyledButtonImages.Buttons.Upload;
            // The device info panel reads its details straight from the same device object.
            deviceInfo.Device = this.display;

            chkSystemTime.Text = Properties.Resources.StrUseSystemTime;

            lblDateTime.Text = string.Format(Properties.Resources.StrExpressDateTime, Branding.StrOqdeShort);
            lblSelectApplication.Text = string.Format(Properties.Resources.StrExpressApplication, Branding.StrOqdeShort);
            lblBluetooth.Text = string.Format(Properties.Resources.StrExpressUsedWithApp, Branding.StrOqdeShort);

            lblWarning.Text = Properties.Resources.StrAlertsWarning;
            lblAlarm.Text = Properties.Resources.StrAlertsAlarm;
            lblRatePeriod.Text = Properties.Resources.StrRateOfCondTimePeriod;

            // The unit symbols are formatted in here and again in UpdateUnitLabels, which runs
            // when the device's units change.
            lblPosCond.Text = string.Format(Properties.Resources.StrAlertsPosCond, Common.Units.OilCondition.GlobalUnit.Symbol);
            lblNegCond.Text = string.Format(Properties.Resources.StrAlertsNegCond, Common.Units.OilCondition.GlobalUnit.Symbol);
            lblPosTemp.Text = string.Format(Properties.Resources.StrAlertsPosTemp, Common.Units.Temperature.GlobalUnit.Symbol);
            lblNegTemp.Text = string.Format(Properties.Resources.StrAlertsNegTemp, Common.Units.Temperature.GlobalUnit.Symbol);

            radOilAppEngine.Text = Properties.Resources.StrOilAppEngine;
            radOilAppGear.Text = Properties.Resources.StrOilAppGear;
            radOilAppHydraulic.Text = Properties.Resources.StrOilAppHydraulic;
            radOilAppCompressor.Text = Properties.Resources.StrOilAppCompressor;
            radOilAppTransformer.Text = Properties.Resources.StrOilAppTransformer;
            radOilAppCustom.Text = Properties.Resources.StrOilAppCustom;

            // Only devices that implement the Bluetooth interface show the Bluetooth panel. These
            // devices also get one decimal place on the condition and rate fields; the temperature
            // fields keep the designer's whole-number setting.
            if (this.display is Serial.Devices.IHaveBluetooth)
            {
                pnlBluetooth.Visible = true;
                radBtEnabled.Text = Properties.Resources.StrYes;
                radBtDisabled.Text = Properties.Resources.StrNo;
                // For example, with precision 1 a condition warning can be set to 12.5 instead of
                // only 12 or 13.
                int precision = 1;
                numPosCondWarning.DecimalPlaces = numPosCondAlarm.DecimalPlaces = precision;
                numNegCondWarning.DecimalPlaces = numNegCondAlarm.DecimalPlaces = precision;
                numPosRateWarning.DecimalPlaces = numPosRateAlarm.DecimalPlaces = precision;
                numNegRateWarning.DecimalPlaces = numNegRateAlarm.DecimalPlaces = precision;
            }
            else
            {
                pnlBluetooth.Visible = false;
            }

            // Only the DisplayExpress device has a settable rate period, so the period label and
            // drop-down are shown only for it; other devices use the fixed one-day period that
            // UpdateRateLabels assumes.
            if (this.display is Serial.Devices.DisplayExpress)
            {
                lblRatePeriod.Visible = true;
                cmbRocPeriod.Visible = true;
            }
            else
            {
                lblRatePeriod.Visible = false;
                cmbRocPeriod.Visible = false;
            }

            // Five preset threshold sets, keyed by the radio button that selects them. The custom
            // radio button has no entry, which is how RadOilApp_CheckedChanged tells it apart.
            // Values are given in each unit's BaseUnit, and every set keeps alarm beyond warning
            // on both sides, for example engine condition +30 alarm and +25 warning, -8 warning
            // and -12 alarm.
            AlertPresets = new Dictionary<RadioButton, Serial.DisplayAlerts>()
            {
                {
                    radOilAppEngine,
                    new Serial.DisplayAlerts()
                    {
                        PosConditionAlarm = new Common.Units.OilCondition(30, Common.Units.OilCondition.BaseUnit),
                        PosConditionWarning = new Common.Units.OilCondition(25, Common.Units.OilCondition.BaseUnit),
                        NegConditionWarning = new Common.Units.OilCondition(-8, Common.Units.OilCondition.BaseUnit),
                        NegConditionAlarm = new Common.Units.OilCondition(-12, Common.Units.OilCondition.BaseUnit),

                        PosTemperatureAlarm = new Common.Units.Temperature(115, Common.Units.Temperature.BaseUnit),
                        PosTemperatureWarning = new Common.Units.Temperature(110, Common.Units.Temperature.BaseUnit),
                        NegTemperatureWarning = new Common.Units.Temperature(-15, Common.Units.Temperature.BaseUnit),
                        NegTemperatureAlarm = new Common.Units.Temperature(-20, Common.Units.Temperature.BaseUnit),

                        PosRateOfCondAlarm = new Common.Units.RateOfCondition(5.0, Common.Units.RateOfCondition.BaseUnit),
                        PosRateOfCondWarning = new Common.Units.RateOfCondition(3.75, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondWarning = new Common.Units.RateOfCondition(-3.75, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondAlarm = new Common.Units.RateOfCondition(-5.0, Common.Units.RateOfCondition.BaseUnit)
                    }
                },
                {
                    radOilAppGear,
                    new Serial.DisplayAlerts()
                    {
                        PosConditionAlarm = new Common.Units.OilCondition(20, Common.Units.OilCondition.BaseUnit),
                        PosConditionWarning = new Common.Units.OilCondition(10, Common.Units.OilCondition.BaseUnit),
                        NegConditionWarning = new Common.Units.OilCondition(-5, Common.Units.OilCondition.BaseUnit),
                        NegConditionAlarm = new Common.Units.OilCondition(-10, Common.Units.OilCondition.BaseUnit),

                        PosTemperatureAlarm = new Common.Units.Temperature(80, Common.Units.Temperature.BaseUnit),
                        PosTemperatureWarning = new Common.Units.Temperature(70, Common.Units.Temperature.BaseUnit),
                        NegTemperatureWarning = new Common.Units.Temperature(-15, Common.Units.Temperature.BaseUnit),
                        NegTemperatureAlarm = new Common.Units.Temperature(-20, Common.Units.Temperature.BaseUnit),

                        PosRateOfCondAlarm = new Common.Units.RateOfCondition(6.0, Common.Units.RateOfCondition.BaseUnit),
                        PosRateOfCondWarning = new Common.Units.RateOfCondition(4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondWarning = new Common.Units.RateOfCondition(-4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondAlarm = new Common.Units.RateOfCondition(-6.0, Common.Units.RateOfCondition.BaseUnit)
                    }
                },
                {
                    radOilAppHydraulic,
                    new Serial.DisplayAlerts()
                    {
                        PosConditionAlarm = new Common.Units.OilCondition(12, Common.Units.OilCondition.BaseUnit),
                        PosConditionWarning = new Common.Units.OilCondition(7, Common.Units.OilCondition.BaseUnit),
                        NegConditionWarning = new Common.Units.OilCondition(-5, Common.Units.OilCondition.BaseUnit),
                        NegConditionAlarm = new Common.Units.OilCondition(-8, Common.Units.OilCondition.BaseUnit),

                        PosTemperatureAlarm = new Common.Units.Temperature(80, Common.Units.Temperature.BaseUnit),
                        PosTemperatureWarning = new Common.Units.Temperature(70, Common.Units.Temperature.BaseUnit),
                        NegTemperatureWarning = new Common.Units.Temperature(-15, Common.Units.Temperature.BaseUnit),
                        NegTemperatureAlarm = new Common.Units.Temperature(-20, Common.Units.Temperature.BaseUnit),

                        PosRateOfCondAlarm = new Common.Units.RateOfCondition(6.0, Common.Units.RateOfCondition.BaseUnit),
                        PosRateOfCondWarning = new Common.Units.RateOfCondition(4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondWarning = new Common.Units.RateOfCondition(-4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondAlarm = new Common.Units.RateOfCondition(-6.0, Common.Units.RateOfCondition.BaseUnit)
                    }

                },
                {
                    radOilAppCompressor,
                    new Serial.DisplayAlerts()
                    {
                        PosConditionAlarm = new Common.Units.OilCondition(15, Common.Units.OilCondition.BaseUnit),
                        PosConditionWarning = new Common.Units.OilCondition(12.5, Common.Units.OilCondition.BaseUnit),
                        NegConditionWarning = new Common.Units.OilCondition(-5, Common.Units.OilCondition.BaseUnit),
                        NegConditionAlarm = new Common.Units.OilCondition(-7.5, Common.Units.OilCondition.BaseUnit),

                        PosTemperatureAlarm = new Common.Units.Temperature(80, Common.Units.Temperature.BaseUnit),
                        PosTemperatureWarning = new Common.Units.Temperature(70, Common.Units.Temperature.BaseUnit),
                        NegTemperatureWarning = new Common.Units.Temperature(-15, Common.Units.Temperature.BaseUnit),
                        NegTemperatureAlarm = new Common.Units.Temperature(-20, Common.Units.Temperature.BaseUnit),

                        PosRateOfCondAlarm = new Common.Units.RateOfCondition(5.0, Common.Units.RateOfCondition.BaseUnit),
                        PosRateOfCondWarning = new Common.Units.RateOfCondition(4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondWarning = new Common.Units.RateOfCondition(-4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondAlarm = new Common.Units.RateOfCondition(-5.0, Common.Units.RateOfCondition.BaseUnit)
                    }
                },
                {
                    radOilAppTransformer,
                    new Serial.DisplayAlerts()
                    {
                        PosConditionAlarm = new Common.Units.OilCondition(10, Common.Units.OilCondition.BaseUnit),
                        PosConditionWarning = new Common.Units.OilCondition(7, Common.Units.OilCondition.BaseUnit),
                        NegConditionWarning = new Common.Units.OilCondition(-7.5, Common.Units.OilCondition.BaseUnit),
                        NegConditionAlarm = new Common.Units.OilCondition(-10, Common.Units.OilCondition.BaseUnit),

                        PosTemperatureAlarm = new Common.Units.Temperature(60, Common.Units.Temperature.BaseUnit),
                        PosTemperatureWarning = new Common.Units.Temperature(50, Common.Units.Temperature.BaseUnit),
                        NegTemperatureWarning = new Common.Units.Temperature(-15, Common.Units.Temperature.BaseUnit),
                        NegTemperatureAlarm = new Common.Units.Temperature(-20, Common.Units.Temperature.BaseUnit),

                        PosRateOfCondAlarm = new Common.Units.RateOfCondition(5.0, Common.Units.RateOfCondition.BaseUnit),
                        PosRateOfCondWarning = new Common.Units.RateOfCondition(4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondWarning = new Common.Units.RateOfCondition(-4.0, Common.Units.RateOfCondition.BaseUnit),
                        NegRateOfCondAlarm = new Common.Units.RateOfCondition(-5.0, Common.Units.RateOfCondition.BaseUnit)
                    }
                }
            };

            // Items are added in the same order as StandardTimePeriods, so a drop-down index is
            // also an index into that array. CmbRatePeriod_SelectedIndexChanged and
            // LoadDisplayRatePeriod both depend on this.
            foreach (TimeSpan period in Common.Units.RateOfCondition.StandardTimePeriods)
            {
                // Periods of a day or more are listed in whole days and shorter ones in whole
                // hours. Math.Floor drops any remainder, so a 36-hour period would be listed as 1
                // day.
                if (period.TotalHours >= 24)
                {
                    cmbRocPeriod.Items.Add(string.Format(Properties.Resources.StrFmtRateOfCondTimePeriodDays, Math.Floor(period.TotalDays)));
                }
                else
                {
                    cmbRocPeriod.Items.Add(string.Format(Properties.Resources.StrFmtRateOfCondTimePeriodHours, Math.Floor(period.TotalHours)));
                }
            }

            // Pairs with the SuspendLayout above; the designer code has already resumed its own
            // layout by this point.
            ResumeLayout();
        }

        #region Events
        //  This section contains event handlers for UI events (Form Load/Show/Close
        //  and input control events - clicking, un-focusing, etc). These handlers
        //  should simply pass the event to the corresponding method in the Actions
        //  section.

        private void WizDisplay_Load(object sender, EventArgs e)
        {
            // Device events are hooked up at Load, before Shown reads the device. Writes made
            // during Shown, such as a rate period falling back to the first standard period, are
            // therefore echoed back into the controls.
            SubscribeEvents();
        }

        /// <summary>
        /// Reads every device setting into the controls, then applies the page's own defaults and
        /// picks a preset radio button if the current thresholds match one.
        /// </summary>
        private void WizDisplay_Shown(object sender, EventArgs e)
        {
            // Runs before LoadDisplayRatePeriod. The rate field ranges and values set here are
            // then set again by the period loader, which also writes the rate labels for the
            // current period.
            LoadDisplayUnitsAndAlerts();
            LoadDisplayRatePeriod();
            LoadDisplayBluetoothConfig();
            LoadDisplayTimeOffset();

            // Pushes the application's global temperature and condition units into the device's
            // unit flags. A change in those flags raises DisplayUnits_TargetChanged, which reloads
            // the ranges and labels.
            SetDisplayUnits();

            // A DisplayExpress device always has its log interval set to five minutes when this
            // page is shown, whatever it held before.
            if (display is Serial.Devices.DisplayExpress ex)
            {
                ex.LogInterval.Target = new TimeSpan(0, 5, 0);
            }

            // An offset under half a minute either way is treated as following the PC clock.
            // Checking the box runs ChkSystemTime_CheckedChanged, which sets the offset to zero
            // and disables the picker.
            if (Math.Abs(display.TimeOffset.Target.TotalMinutes) < 0.5)
            {
                chkSystemTime.Checked = true;
            }

            // The snapshot is built from the control values, so device values outside a control's
            // range take part in the comparison in their clamped form.
            Serial.DisplayAlerts thisAlerts = GetNumUpDownValues();
            foreach (KeyValuePair<RadioButton, Serial.DisplayAlerts> kvp in AlertPresets)
            {
                // A match checks that preset's radio button, which runs RadOilApp_CheckedChanged:
                // Next is enabled, the custom panel is hidden and the preset values are applied
                // again. With no match, no button is checked and Next stays disabled as set in the
                // designer.
                if (thisAlerts == kvp.Value)
                {
                    kvp.Key.Checked = true;
                }
            }
        }

        /// <summary>
        /// Get-only, so the table can only be set in the constructor. It is read by the Shown
        /// matching loop and by RadOilApp_CheckedChanged.
        /// </summary>
        private Dictionary<RadioButton, Serial.DisplayAlerts> AlertPresets
        {
            get;
        }

        /// <summary>
        /// The menu bar's Home and Prev events both lead here. After the user confirms, the device
        /// object is disposed before the Home page is requested, so nothing on this page may use it
        /// afterwards.
        /// </summary>
        private void Menu_HomeClicked(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StrNavHomeConfirmation,
                                Properties.Resources.StrConfirm,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                display.Dispose();
                // The overridden RequestPageChange unsubscribes from the device before handing
                // over to the base class.
                RequestPageChange(new Home());
            }
        }

        /// <summary>
        /// Moves on to the write page, carrying the page total forward and advancing the page
        /// number by one.
        /// </summary>
        private void Menu_NextClicked(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StrDlgLastConfigPage,
                                Properties.Resources.StrConfirm,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Device events are unsubscribed before the next page is built. If anything in
                // building it or changing the page throws, the catch subscribes again so this page
                // keeps tracking the device. The exception itself goes no further.
                UnsubscribeEvents();
                try
                {
                    RequestPageChange(new WriteDevice<Serial.Devices.Display>(display) { TotalPages = TotalPages, CurrentPage = CurrentPage + 1 });
                }
                catch
                {
                    SubscribeEvents();
                }
            }
        }

        /// <summary>
        /// Radio buttons in a group raise CheckedChanged both for the one being cleared and for the
        /// one being set. Returning early on the cleared one means only the new choice is acted on.
        /// </summary>
        private void RadOilApp_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton rdo)
            {
                if (!rdo.Checked)
                {
                    return;
                }

                // Custom keeps whatever thresholds are already in the controls and shows the panel
                // so they can be edited.
                if (rdo == radOilAppCustom)
                {
                    menuBar.BtnNextEnabled = true;
                    pnlCustomAlarms.Visible = true;
                }
                else if (AlertPresets.ContainsKey(rdo))
                {
                    menuBar.BtnNextEnabled = true;
                    pnlCustomAlarms.Visible = false;

                    // For a DisplayExpress device, choosing a preset also sets the rate period:
                    // the third standard period for the engine preset and the first for all the
                    // others. The resulting TargetChanged reloads the drop-down and the rate
                    // labels.
                    if (display is Serial.Devices.DisplayExpress ex)
                    {
                        if (rdo == radOilAppEngine)
                        {
                            ex.RateOfCondPeriod.Target = Common.Units.RateOfCondition.StandardTimePeriods[2];
                        }
                        else
                        {
                            ex.RateOfCondPeriod.Target = Common.Units.RateOfCondition.StandardTimePeriods[0];
                        }
                    }

                    // Each value is written through its NumericUpDown. Its ValueChanged handler
                    // then writes the device target, but only for fields whose value actually
                    // changes, since NumericUpDown raises ValueChanged only on a change.
                    SetNumUpDownValues(AlertPresets[rdo]);
                }
                else
                {
                    // A button that is neither custom nor a preset key leaves nothing to write, so
                    // Next is disabled.
                    menuBar.BtnNextEnabled = false;
                }
            }
        }

        /// <summary>
        /// Shared by the Yes and No Bluetooth buttons. On a device without Bluetooth it does
        /// nothing.
        /// </summary>
        private void RadConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton rdo)
            {
                if (this.display is Serial.Devices.IHaveBluetooth bt)
                {
                    if (!rdo.Checked)
                    {
                        return;
                    }
                    
                    if (rdo == radBtEnabled)
                    {
                        // Only the Enabled bit is set or cleared; every other bit in the Bluetooth
                        // configuration flags is left as it was.
                        bt.BluetoothConfig.Target |= Serial.Devices.IHaveBluetooth.EBluetoothConfig.Enabled;
                    }
                    else if (rdo == radBtDisabled)
                    {
                        bt.BluetoothConfig.Target &= ~Serial.Devices.IHaveBluetooth.EBluetoothConfig.Enabled;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the 250 ms refresh while the picker has focus. Otherwise LoadDisplayTimeOffset
        /// would keep overwriting the value being typed.
        /// </summary>
        private void DtpDateTime_Enter(object sender, EventArgs e)
        {
            tmrUpdate.Stop();
        }

        private void DtpDateTime_Leave(object sender, EventArgs e)
        {
            // The offset is picker time minus local time: a picker showing 10:05:00 when the PC
            // shows 10:00:00 stores +5 minutes. The timer then moves the picker forward from that
            // offset.
            display.TimeOffset.Target = dtpDateTime.Value - DateTime.Now;
            tmrUpdate.Start();
        }

        /// <summary>
        /// The timer's SynchronizingObject is this form, so Elapsed already arrives on the UI
        /// thread. LoadDisplayTimeOffset still checks InvokeRequired in case it is called from
        /// elsewhere.
        /// </summary>
        private void TmrUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            LoadDisplayTimeOffset();
        }

        private void ChkSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box locks the picker, so the offset stays at zero until the box is
            // cleared.
            dtpDateTime.Enabled = !chkSystemTime.Checked;
            // When unchecked, the offset is the picker value minus now, as in DtpDateTime_Leave.
            display.TimeOffset.Target = chkSystemTime.Checked ? TimeSpan.Zero : dtpDateTime.Value - DateTime.Now;
        }

        /// <summary>
        /// Relies on the drop-down items being in StandardTimePeriods order. The new period raises
        /// DisplayRatePeriod_TargetChanged, which relabels the rate fields.
        /// </summary>
        private void CmbRatePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.DisplayExpress ex)
            {
                ex.RateOfCondPeriod.Target = Common.Units.RateOfCondition.StandardTimePeriods[cmbRocPeriod.SelectedIndex];
            }
        }

        /// <summary>
        /// The units changed on the device, so the ranges, values and labels all depend on them and
        /// are rebuilt together.
        /// </summary>
        private void DisplayUnits_TargetChanged(object sender, EventArgs e)
        {
            LoadDisplayUnitsAndAlerts();
        }

        private void DisplayRatePeriod_TargetChanged(object sender, EventArgs e)
        {
            LoadDisplayRatePeriod();
        }

        private void DisplayTimeOffset_TargetChanged(object sender, EventArgs e)
        {
            LoadDisplayTimeOffset();
        }

        private void DisplayConfig_TargetChanged(object sender, EventArgs e)
        {
            LoadDisplayBluetoothConfig();
        }

        /// <summary>
        /// This and the eleven handlers after it copy one device threshold into its control,
        /// clamped to the control's range. If the clamp changes the value, the control's
        /// ValueChanged writes the clamped value back to the device. The loop stops on the next
        /// pass because the value no longer changes: a device value of 150 against a Maximum of 120
        /// shows 120 and sends 120 back.
        /// </summary>
        private void Display_PosTemperatureAlarmChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numPosTempAlarm.Value = LimitToNumericUpDown(numPosTempAlarm, (decimal)withAlerts.PosTemperatureAlarm.Target.Value);
            }
        }

        private void Display_PosTemperatureWarningChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numPosTempWarning.Value = LimitToNumericUpDown(numPosTempWarning, (decimal)withAlerts.PosTemperatureWarning.Target.Value);
            }
        }

        private void Display_NegTemperatureWarningChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numNegTempWarning.Value = LimitToNumericUpDown(numNegTempWarning, (decimal)withAlerts.NegTemperatureWarning.Target.Value);
            }
        }

        private void Display_NegTemperatureAlarmChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numNegTempAlarm.Value = LimitToNumericUpDown(numNegTempAlarm, (decimal)withAlerts.NegTemperatureAlarm.Target.Value);
            }
        }

        private void Display_PosConditionAlarmChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numPosCondAlarm.Value = LimitToNumericUpDown(numPosCondAlarm, (decimal)withAlerts.PosConditionAlarm.Target.Value);
            }
        }

        private void Display_PosConditionWarningChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numPosCondWarning.Value = LimitToNumericUpDown(numPosCondWarning, (decimal)withAlerts.PosConditionWarning.Target.Value);
            }
        }

        private void Display_NegConditionWarningChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numNegCondWarning.Value = LimitToNumericUpDown(numNegCondWarning, (decimal)withAlerts.NegConditionWarning.Target.Value);
            }
        }

        private void Display_NegConditionAlarmChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numNegCondAlarm.Value = LimitToNumericUpDown(numNegCondAlarm, (decimal)withAlerts.NegConditionAlarm.Target.Value);
            }
        }

        private void Display_PosRateOfCondAlarmChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numPosRateAlarm.Value = LimitToNumericUpDown(numPosRateAlarm, (decimal)withAlerts.PosRateOfCondAlarm.Target.Value);
            }
        }

        private void Display_PosRateOfCondWarningChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numPosRateWarning.Value = LimitToNumericUpDown(numPosRateWarning, (decimal)withAlerts.PosRateOfCondWarning.Target.Value);
            }
        }

        private void Display_NegRateOfCondWarningChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numNegRateWarning.Value = LimitToNumericUpDown(numNegRateWarning, (decimal)withAlerts.NegRateOfCondWarning.Target.Value);
            }
        }

        private void Display_NegRateOfCondAlarmChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                numNegRateAlarm.Value = LimitToNumericUpDown(numNegRateAlarm, (decimal)withAlerts.NegRateOfCondAlarm.Target.Value);
            }
        }

        /// <summary>
        /// This and the eleven handlers after it write one control value to the device as a new
        /// unit value. They use the single-argument constructor, whereas the presets name BaseUnit
        /// explicitly.
        /// </summary>
        private void NumPosTempAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosTemperatureAlarm.Target = new Common.Units.Temperature((double)numPosTempAlarm.Value);
            }
        }

        private void NumPosTempWarning_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosTemperatureWarning.Target = new Common.Units.Temperature((double)numPosTempWarning.Value);
            }
        }

        private void NumNegTempWarning_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.NegTemperatureWarning.Target = new Common.Units.Temperature((double)numNegTempWarning.Value);
            }
        }

        private void NumNegTempAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.NegTemperatureAlarm.Target = new Common.Units.Temperature((double)numNegTempAlarm.Value);
            }
        }

        private void NumPosCondAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosConditionAlarm.Target = new Common.Units.OilCondition((double)numPosCondAlarm.Value);
            }
        }

        private void NumPosCondWarning_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosConditionWarning.Target = new Common.Units.OilCondition((double)numPosCondWarning.Value);
            }
        }

        private void NumNegCondWarning_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.NegConditionWarning.Target = new Common.Units.OilCondition((double)numNegCondWarning.Value);
            }
        }

        private void NumNegCondAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.NegConditionAlarm.Target = new Common.Units.OilCondition((double)numNegCondAlarm.Value);
            }
        }

        private void NumPosRateAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosRateOfCondAlarm.Target = new Common.Units.RateOfCondition((double)numPosRateAlarm.Value);
            }
        }

        private void NumPosRateWarning_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosRateOfCondWarning.Target = new Common.Units.RateOfCondition((double)numPosRateWarning.Value);
            }
        }

        private void NumNegRateWarning_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.NegRateOfCondWarning.Target = new Common.Units.RateOfCondition((double)numNegRateWarning.Value);
            }
        }

        private void NumNegRateAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.NegRateOfCondAlarm.Target = new Common.Units.RateOfCondition((double)numNegRateAlarm.Value);
            }
        }

        #endregion

        #region Actions
        //  This section contains methods which perform actions initiated by the UI
        //  event handlers, such as loading or saving data, changing UI control attributes
        //  or visibility, and re-drawing forms.

        protected override void RequestPageChange(Page NextPage)
        {
            // Unhooks the device events before the base class switches pages, so this page's
            // controls stop receiving device changes. Removing a handler that is not attached is a
            // no-op for a C# event, so Menu_NextClicked's earlier call does no harm.
            UnsubscribeEvents();
            base.RequestPageChange(NextPage);
        }

        /// <summary>
        /// Hooks each device setting this page shows to the handler that reloads its control. Only
        /// the interfaces the device actually implements are hooked. Every line here has a matching
        /// removal in UnsubscribeEvents, so a subscription added here must also be removed there.
        /// </summary>
        private void SubscribeEvents()
        {
            if (this.display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosConditionAlarm.TargetChanged += Display_PosConditionAlarmChanged;
                withAlerts.PosConditionWarning.TargetChanged += Display_PosConditionWarningChanged;
                withAlerts.NegConditionWarning.TargetChanged += Display_NegConditionWarningChanged;
                withAlerts.NegConditionAlarm.TargetChanged += Display_NegConditionAlarmChanged;

                withAlerts.PosTemperatureAlarm.TargetChanged += Display_PosTemperatureAlarmChanged;
                withAlerts.PosTemperatureWarning.TargetChanged += Display_PosTemperatureWarningChanged;
                withAlerts.NegTemperatureWarning.TargetChanged += Display_NegTemperatureWarningChanged;
                withAlerts.NegTemperatureAlarm.TargetChanged += Display_NegTemperatureAlarmChanged;

                withAlerts.PosRateOfCondAlarm.TargetChanged += Display_PosRateOfCondAlarmChanged;
                withAlerts.PosRateOfCondWarning.TargetChanged += Display_PosRateOfCondWarningChanged;
                withAlerts.NegRateOfCondWarning.TargetChanged += Display_NegRateOfCondWarningChanged;
                withAlerts.NegRateOfCondAlarm.TargetChanged += Display_NegRateOfCondAlarmChanged;
            }

            if (display is Serial.Devices.IHaveUnits withUnits)
            {
                withUnits.DisplayUnits.TargetChanged += DisplayUnits_TargetChanged;
            }

            if (this.display is Serial.Devices.IHaveBluetooth bt)
            {
                bt.BluetoothConfig.TargetChanged += DisplayConfig_TargetChanged;
            }

            if (this.display is Serial.Devices.DisplayExpress ex)
            {
                ex.RateOfCondPeriod.TargetChanged += DisplayRatePeriod_TargetChanged;
            }

            // The time offset is common to all display devices, so it is hooked without a type
            // check.
            display.TimeOffset.TargetChanged += DisplayTimeOffset_TargetChanged;
        }

        /// <summary>
        /// Mirrors SubscribeEvents, with the same type checks, so each handler added there is
        /// removed here.
        /// </summary>
        private void UnsubscribeEvents()
        {
            if (this.display is Serial.Devices.IHaveAlerts withAlerts)
            {
                withAlerts.PosConditionAlarm.TargetChanged -= Display_PosConditionAlarmChanged;
                withAlerts.PosConditionWarning.TargetChanged -= Display_PosConditionWarningChanged;
                withAlerts.NegConditionWarning.TargetChanged -= Display_NegConditionWarningChanged;
                withAlerts.NegConditionAlarm.TargetChanged -= Display_NegConditionAlarmChanged;

                withAlerts.PosTemperatureAlarm.TargetChanged -= Display_PosTemperatureAlarmChanged;
                withAlerts.PosTemperatureWarning.TargetChanged -= Display_PosTemperatureWarningChanged;
                withAlerts.NegTemperatureWarning.TargetChanged -= Display_NegTemperatureWarningChanged;
                withAlerts.NegTemperatureAlarm.TargetChanged -= Display_NegTemperatureAlarmChanged;

                withAlerts.PosRateOfCondAlarm.TargetChanged -= Display_PosRateOfCondAlarmChanged;
                withAlerts.PosRateOfCondWarning.TargetChanged -= Display_PosRateOfCondWarningChanged;
                withAlerts.NegRateOfCondWarning.TargetChanged -= Display_NegRateOfCondWarningChanged;
                withAlerts.NegRateOfCondAlarm.TargetChanged -= Display_NegRateOfCondAlarmChanged;
            }

            if (display is Serial.Devices.DisplayExpress ex)
            {
                ex.RateOfCondPeriod.TargetChanged -= DisplayRatePeriod_TargetChanged;
            }

            if (display is Serial.Devices.IHaveUnits withUnits)
            {
                withUnits.DisplayUnits.TargetChanged -= DisplayUnits_TargetChanged;
            }

            if (this.display is Serial.Devices.IHaveBluetooth bt)
            {
                bt.BluetoothConfig.TargetChanged -= DisplayConfig_TargetChanged;
            }

            display.TimeOffset.TargetChanged -= DisplayTimeOffset_TargetChanged;
        }

        /// <summary>
        /// Re-reads the global unit symbols. It is called after units change because the text set
        /// in the constructor would otherwise keep the old symbols.
        /// </summary>
        private void UpdateUnitLabels()
        {
            lblPosCond.Text = string.Format(Properties.Resources.StrAlertsPosCond, Common.Units.OilCondition.GlobalUnit.Symbol);
            lblNegCond.Text = string.Format(Properties.Resources.StrAlertsNegCond, Common.Units.OilCondition.GlobalUnit.Symbol);
            lblPosTemp.Text = string.Format(Properties.Resources.StrAlertsPosTemp, Common.Units.Temperature.GlobalUnit.Symbol);
            lblNegTemp.Text = string.Format(Properties.Resources.StrAlertsNegTemp, Common.Units.Temperature.GlobalUnit.Symbol);
            UpdateRateLabels();
        }

        /// <summary>
        /// Builds the period text shown in both rate labels. Devices other than DisplayExpress
        /// always show a one-day period.
        /// </summary>
        private void UpdateRateLabels()
        {
            if (this.display is Serial.Devices.IHaveAlerts withAlerts)
            {
                TimeSpan period = new TimeSpan(1, 0, 0, 0);
                if (withAlerts is Serial.Devices.DisplayExpress exp)
                {
                    period = exp.RateOfCondPeriod.Target;
                }
                string sRateOfCondPeriod;
                // Periods under a day are shown in hours and the rest in days. TotalHours and
                // TotalDays are not floored here, unlike in the drop-down, so a 12-hour period
                // gives 12 and a two-day period gives 2.
                if (withAlerts is Serial.Devices.DisplayExpress && period < new TimeSpan(1, 0, 0, 0))
                {
                    sRateOfCondPeriod = string.Format(Properties.Resources.StrFmtRateOfCondTimePeriodHours, period.TotalHours);
                }
                else
                {
                    sRateOfCondPeriod = string.Format(Properties.Resources.StrFmtRateOfCondTimePeriodDays, period.TotalDays);
                }
                lblPosRate.Text = string.Format(Properties.Resources.StrAlertsPosRate, Common.Units.OilCondition.GlobalUnit.Symbol, sRateOfCondPeriod);
                lblNegRate.Text = string.Format(Properties.Resources.StrAlertsNegRate, Common.Units.OilCondition.GlobalUnit.Symbol, sRateOfCondPeriod);
            }
        }

        /// <summary>
        /// Rewrites only the temperature and condition bits of the device's unit flags. If a global
        /// unit is not one of the listed ones, that group keeps the device's bits.
        /// </summary>
        private void SetDisplayUnits()
        {
            if (display is Serial.Devices.IHaveUnits withUnits)
            {
                Serial.Devices.IHaveUnits.EUnits units = withUnits.DisplayUnits.Target;

                Common.Units.Unit tempUnit = Common.Units.Temperature.GlobalUnit;
                if (tempUnit == Common.Units.Temperature.Celsius)
                {
                    // Clearing the masked group before OR-ing in the new unit keeps exactly one
                    // unit selected in that group. For example, a Fahrenheit device flag is
                    // replaced by Celsius rather than both being set at once.
                    units = (units & ~Serial.Devices.IHaveUnits.EUnits.TempUnitMask) | Serial.Devices.IHaveUnits.EUnits.Celsius;
                }
                else if (tempUnit == Common.Units.Temperature.Fahrenheit)
                {
                    units = (units & ~Serial.Devices.IHaveUnits.EUnits.TempUnitMask) | Serial.Devices.IHaveUnits.EUnits.Fahrenheit;
                }

                Common.Units.Unit condUnit = Common.Units.OilCondition.GlobalUnit;
                if (condUnit == Common.Units.OilCondition.LossFactor)
                {
                    units = (units & ~Serial.Devices.IHaveUnits.EUnits.CondUnitMask) | Serial.Devices.IHaveUnits.EUnits.Df;
                }
                else if (condUnit == Common.Units.OilCondition.OilQualityIndex)
                {
                    units = (units & ~Serial.Devices.IHaveUnits.EUnits.CondUnitMask) | Serial.Devices.IHaveUnits.EUnits.Iq;
                }
                else if (condUnit == Common.Units.OilCondition.TanDeltaNumber)
                {
                    units = (units & ~Serial.Devices.IHaveUnits.EUnits.CondUnitMask) | Serial.Devices.IHaveUnits.EUnits.Tdn;
                }

                withUnits.DisplayUnits.Target = units;
            }
        }

        /// <summary>
        /// Selects the drop-down entry for the device's current rate period, then resets the rate
        /// ranges and values and relabels them.
        /// </summary>
        private void LoadDisplayRatePeriod()
        {
            if (this.display is Serial.Devices.IHaveAlerts withAlerts)
            {
                bool found = false;
                if (withAlerts is Serial.Devices.DisplayExpress ex)
                {
                    // The search stops at the first exact TimeSpan match. The matching
                    // SelectedIndex change runs CmbRatePeriod_SelectedIndexChanged, which writes
                    // the same period back to the device.
                    for (int i = 0; !found && i < Common.Units.RateOfCondition.StandardTimePeriods.Length; i++)
                    {
                        if (ex.RateOfCondPeriod.Target == Common.Units.RateOfCondition.StandardTimePeriods[i])
                        {
                            cmbRocPeriod.SelectedIndex = i;
                            found = true;
                        }
                    }

                    // A period that matches no standard entry is replaced with the first one. The
                    // resulting TargetChanged calls this method again, and that call finds the
                    // match and finishes the steps below, so this call returns early.
                    if (!found)
                    {
                        ex.RateOfCondPeriod.Target = Common.Units.RateOfCondition.StandardTimePeriods[0];
                        return; // return early, since setting the press time period will subsequently set the value to be one of the standards
                    }
                }

                // Positive rate fields span MinValue to MaxValue, and negative fields span the
                // mirrored range: if MinValue were 0 and MaxValue 60, the negative fields would
                // span -60 to 0.
                numPosRateWarning.Minimum = numPosRateAlarm.Minimum = (decimal)Common.Units.RateOfCondition.MinValue.Value;
                numPosRateWarning.Maximum = numPosRateAlarm.Maximum = (decimal)Common.Units.RateOfCondition.MaxValue.Value;

                numNegRateWarning.Minimum = numNegRateAlarm.Minimum = -(decimal)Common.Units.RateOfCondition.MaxValue.Value;
                numNegRateWarning.Maximum = numNegRateAlarm.Maximum = -(decimal)Common.Units.RateOfCondition.MinValue.Value;

                // Values are set after the ranges so each one is clamped against the new limits.
                numPosRateAlarm.Value = LimitToNumericUpDown(numPosRateAlarm, (decimal)withAlerts.PosRateOfCondAlarm.Target.Value);
                numPosRateWarning.Value = LimitToNumericUpDown(numPosRateWarning, (decimal)withAlerts.PosRateOfCondWarning.Target.Value);
                numNegRateWarning.Value = LimitToNumericUpDown(numNegRateWarning, (decimal)withAlerts.NegRateOfCondWarning.Target.Value);
                numNegRateAlarm.Value = LimitToNumericUpDown(numNegRateAlarm, (decimal)withAlerts.NegRateOfCondAlarm.Target.Value);

                UpdateRateLabels();
            }
        }

        /// <summary>
        /// Sets each threshold control's range from the unit limits, loads the device thresholds
        /// into the controls, then relabels. Labels are refreshed even for a device without alerts.
        /// </summary>
        private void LoadDisplayUnitsAndAlerts()
        {
            if (this.display is Serial.Devices.IHaveAlerts withAlerts)
            {
                // Taking the smaller and larger of the two limits keeps Minimum at or below
                // Maximum, whichever limit holds the larger number in the current unit. Changing a
                // range can pull a control's current Value inside it, and that raises
                // ValueChanged.
                decimal minVal = (decimal)Math.Min(Common.Units.OilCondition.MinValue.Value, Common.Units.OilCondition.MaxValue.Value);
                numPosCondAlarm.Minimum = minVal;
                numPosCondWarning.Minimum = minVal;
                numNegCondWarning.Minimum = minVal;
                numNegCondAlarm.Minimum = minVal;

                decimal maxVal = (decimal)Math.Max(Common.Units.OilCondition.MinValue.Value, Common.Units.OilCondition.MaxValue.Value);
                numPosCondWarning.Maximum = maxVal;
                numPosCondAlarm.Maximum = maxVal;
                numNegCondWarning.Maximum = maxVal;
                numNegCondAlarm.Maximum = maxVal;

                minVal = (decimal)Math.Min(Common.Units.Temperature.MinValue.Value, Common.Units.Temperature.MaxValue.Value);
                numPosTempWarning.Minimum = minVal;
                numPosTempAlarm.Minimum = minVal;
                numNegTempWarning.Minimum = minVal;
                numNegTempAlarm.Minimum = minVal;

                maxVal = (decimal)Math.Max(Common.Units.Temperature.MinValue.Value, Common.Units.Temperature.MaxValue.Value);
                numPosTempWarning.Maximum = maxVal;
                numPosTempAlarm.Maximum = maxVal;
                numNegTempWarning.Maximum = maxVal;
                numNegTempAlarm.Maximum = maxVal;

                // The rate limits are used as given, with the negative fields mirrored, in the
                // same way as in LoadDisplayRatePeriod.
                minVal = (decimal)Common.Units.RateOfCondition.MinValue.Value;
                numPosRateWarning.Minimum = minVal;
                numPosRateAlarm.Minimum = minVal;
                numNegRateWarning.Maximum = -minVal;
                numNegRateAlarm.Maximum = -minVal;

                maxVal = (decimal)Common.Units.RateOfCondition.MaxValue.Value;
                numPosRateWarning.Maximum = maxVal;
                numPosRateAlarm.Maximum = maxVal;
                numNegRateWarning.Minimum = -maxVal;
                numNegRateAlarm.Minimum = -maxVal;

                // Values go in only after all ranges are set, so each one is clamped against its
                // final limits.
                SetNumUpDownValues(withAlerts.ToAlertStructure());
            }

            UpdateUnitLabels();
        }

        /// <summary>
        /// Checking one radio button clears the other. It also runs RadConfig_CheckedChanged, which
        /// sets the same bit state again, so the device flags are unchanged.
        /// </summary>
        private void LoadDisplayBluetoothConfig()
        {
            if (this.display is Serial.Devices.IHaveBluetooth bt)
            {
                if ((bt.BluetoothConfig.Target & Serial.Devices.IHaveBluetooth.EBluetoothConfig.Enabled) != 0)
                {
                    radBtEnabled.Checked = true;
                }
                else
                {
                    radBtDisabled.Checked = true;
                }
            }
        }

        /// <summary>
        /// Refreshed from the timer, from offset changes and from Shown. Calls made off the UI
        /// thread are marshalled onto it before any control is touched.
        /// </summary>
        private void LoadDisplayTimeOffset()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(LoadDisplayTimeOffset));
            }
            else
            {
                // The device time is clamped into the picker's allowed range because
                // DateTimePicker rejects a Value outside MinDate..MaxDate. An offset that puts the
                // time after MaxDate shows MaxDate.
                long ticks = Math.Max(dtpDateTime.MinDate.Ticks, Math.Min(dtpDateTime.MaxDate.Ticks, (DateTime.Now + display.TimeOffset.Target).Ticks));
                dtpDateTime.Value = new DateTime(ticks);
            }
        }

        /// <summary>
        /// Builds a threshold set from the current control values. Shown uses it to compare against
        /// the presets.
        /// </summary>
        private Serial.DisplayAlerts GetNumUpDownValues()
        {
            return new Serial.DisplayAlerts()
            {
                PosConditionAlarm = new Common.Units.OilCondition((double)numPosCondAlarm.Value),
                PosConditionWarning = new Common.Units.OilCondition((double)numPosCondWarning.Value),
                NegConditionWarning = new Common.Units.OilCondition((double)numNegCondWarning.Value),
                NegConditionAlarm = new Common.Units.OilCondition((double)numNegCondAlarm.Value),

                PosTemperatureAlarm = new Common.Units.Temperature((double)numPosTempAlarm.Value),
                PosTemperatureWarning = new Common.Units.Temperature((double)numPosTempWarning.Value),
                NegTemperatureWarning = new Common.Units.Temperature((double)numNegTempWarning.Value),
                NegTemperatureAlarm = new Common.Units.Temperature((double)numNegTempAlarm.Value),

                PosRateOfCondAlarm = new Common.Units.RateOfCondition((double)numPosRateAlarm.Value),
                PosRateOfCondWarning = new Common.Units.RateOfCondition((double)numPosRateWarning.Value),
                NegRateOfCondWarning = new Common.Units.RateOfCondition((double)numNegRateWarning.Value),
                NegRateOfCondAlarm = new Common.Units.RateOfCondition((double)numNegRateAlarm.Value)
            };
        }

        /// <summary>
        /// Applies a whole threshold set to the controls. Each assignment is clamped first, and
        /// each one that changes a value writes to the device through its ValueChanged handler.
        /// </summary>
        private void SetNumUpDownValues(Serial.DisplayAlerts alerts)
        {
            numPosCondAlarm.Value = LimitToNumericUpDown(numPosCondAlarm, (decimal)alerts.PosConditionAlarm.Value);
            numPosCondWarning.Value = LimitToNumericUpDown(numPosCondWarning, (decimal)alerts.PosConditionWarning.Value);
            numNegCondWarning.Value = LimitToNumericUpDown(numNegCondWarning, (decimal)alerts.NegConditionWarning.Value);
            numNegCondAlarm.Value = LimitToNumericUpDown(numNegCondAlarm, (decimal)alerts.NegConditionAlarm.Value);

            numPosTempAlarm.Value = LimitToNumericUpDown(numPosTempAlarm, (decimal)alerts.PosTemperatureAlarm.Value);
            numPosTempWarning.Value = LimitToNumericUpDown(numPosTempWarning, (decimal)alerts.PosTemperatureWarning.Value);
            numNegTempWarning.Value = LimitToNumericUpDown(numNegTempWarning, (decimal)alerts.NegTemperatureWarning.Value);
            numNegTempAlarm.Value = LimitToNumericUpDown(numNegTempAlarm, (decimal)alerts.NegTemperatureAlarm.Value);

            numPosRateAlarm.Value = LimitToNumericUpDown(numPosRateAlarm, (decimal)alerts.PosRateOfCondAlarm.Value);
            numPosRateWarning.Value = LimitToNumericUpDown(numPosRateWarning, (decimal)alerts.PosRateOfCondWarning.Value);
            numNegRateWarning.Value = LimitToNumericUpDown(numNegRateWarning, (decimal)alerts.NegRateOfCondWarning.Value);
            numNegRateAlarm.Value = LimitToNumericUpDown(numNegRateAlarm, (decimal)alerts.NegRateOfCondAlarm.Value);
        }

        /// <summary>
        /// Clamps a value into the control's range, so that assigning Value never goes outside it.
        /// With Minimum -20 and Maximum 120, an input of 150 returns 120 and an input of -30
        /// returns -20.
        /// </summary>
        private decimal LimitToNumericUpDown(NumericUpDown limitToMe, decimal value)
        {
            return Math.Max(limitToMe.Minimum, Math.Min(limitToMe.Maximum, value));
        }
        #endregion
    }
}
