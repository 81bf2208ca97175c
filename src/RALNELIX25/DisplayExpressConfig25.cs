/*
 * Lets the user set a display device's alert thresholds, clock offset and application preset
 * before passing the same display object to the write page. The constructor builds the preset
 * table, Load subscribes to the device's TargetChanged events, and Shown reads values from the
 * device, fills the controls, sets unit flags and log interval, and checks the radio button whose
 * preset matches. Data moves both ways: device TargetChanged events push clamped values into the
 * numeric controls, and each control's ValueChanged writes a new target back. OldVersion chooses
 * between a twelve-field warning/alarm panel and a four-field panel, and it also decides which
 * targets are read and subscribed. A 250 ms timer keeps the date picker showing the device clock.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralnelix.Properties;
using Common.Units;

using Serial;
using Serial.Devices;

namespace Ralnelix.RALNELIX25;

public partial class DisplayExpressConfig25 : Main25
{
    /// <summary>
    /// The device being configured; every handler reads and writes its targets. It is assigned only
    /// by the constructor that takes a display.
    /// </summary>
    private readonly Serial.Devices.Display display;
    /// <summary>
    /// Chooses the twelve-field panel, the extra eight device reads and subscriptions, and the
    /// twelve-value preset copy. Because Load and Shown read it, set it before the form loads.
    /// </summary>
    public bool OldVersion = false;
    /// <summary>
    /// Maps each application radio button to its full threshold set. "Other" has no entry, so
    /// choosing it applies no preset.
    /// </summary>
    private Dictionary<RadioButton, DisplayAlerts> AlertPresets { get; }

    /// <summary>
    /// Initializes only the designer controls. The display and preset fields are assigned only by
    /// the other constructor.
    /// </summary>
    public DisplayExpressConfig25()
    {
        InitializeComponent();

        pageCounter.Visible = true;
    }

    #region Events

    private void rdbRadiosChanged_CheckedChanged(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Shows or hides the advanced panel that belongs to the current version. The other panel keeps
    /// its designer visibility.
    /// </summary>
    private void chkShowAdvanced_CheckedChanged(object sender, EventArgs e)
    {
        if (OldVersion)
        {
            pnlAdvancedSettingsOldRALNELIX.Visible = chkShowAdvanced.Checked;
        }
        else
        {
            pnlAdvancedSettings.Visible = chkShowAdvanced.Checked;
        }
    }
    /// <summary>
    /// Wired to the "Use system time" checkbox. When it is checked, the offset becomes zero and the
    /// picker is locked.
    /// </summary>
    private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
    {
        dtpDateTime.Enabled = !chkSystemTime.Checked;
        // The offset is the picker time minus the current time. For example, a picker at 10:30
        // when the clock reads 10:00 stores +30 minutes.
        display.TimeOffset.Target = chkSystemTime.Checked ? TimeSpan.Zero : dtpDateTime.Value - DateTime.Now;
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
    }

#pragma warning disable CS8618 // Non-nullable field must contain a value when exiting constructor. Consider adding the 'required' modifier or declaring as nullable.
    /// <summary>
    /// Main constructor. It requires a display and fills the preset table after the designer
    /// controls exist, because the table keys are those radio buttons.
    /// </summary>
    public DisplayExpressConfig25(Serial.Devices.Display display)
#pragma warning restore CS8618 // Non-nullable field must contain a value when exiting constructor. Consider adding the 'required' modifier or declaring as nullable.
    {
        // A null display fails at once, before any control is created.
        this.display = display ?? throw new ArgumentNullException(nameof(display));
        InitializeComponent();
        SuspendLayout();
        // Every value is built with its type's BaseUnit. Within each preset, the alarms lie
        // further from zero than the warnings, for example an Engine condition warning of 25 and
        // alarm of 30.
        AlertPresets = new Dictionary<RadioButton, DisplayAlerts>
        {
            {
                EngineRadioButton, new DisplayAlerts
                {
                    PosConditionAlarm = new OilCondition(30.0, OilCondition.BaseUnit),
                    PosConditionWarning = new OilCondition(25.0, OilCondition.BaseUnit),
                    NegConditionWarning = new OilCondition(-8.0, OilCondition.BaseUnit),
                    NegConditionAlarm = new OilCondition(-12.0, OilCondition.BaseUnit),
                    PosTemperatureAlarm = new Temperature(115.0, Temperature.BaseUnit),
                    PosTemperatureWarning = new Temperature(110.0, Temperature.BaseUnit),
                    NegTemperatureWarning = new Temperature(-15.0, Temperature.BaseUnit),
                    NegTemperatureAlarm = new Temperature(-20.0, Temperature.BaseUnit),
                    PosRateOfCondAlarm = new RateOfCondition(5, RateOfCondition.BaseUnit),
                    PosRateOfCondWarning = new RateOfCondition(3.75, RateOfCondition.BaseUnit),
                    NegRateOfCondWarning = new RateOfCondition(-3.75, RateOfCondition.BaseUnit),
                    NegRateOfCondAlarm = new RateOfCondition(-5, RateOfCondition.BaseUnit),
                }
            },
            {
                GearboxRadioButton, new DisplayAlerts
                {
                    PosConditionAlarm = new OilCondition(20.0, OilCondition.BaseUnit),
                    PosConditionWarning = new OilCondition(10.0, OilCondition.BaseUnit),
                    NegConditionWarning = new OilCondition(-5.0, OilCondition.BaseUnit),
                    NegConditionAlarm = new OilCondition(-10.0, OilCondition.BaseUnit),
                    PosTemperatureAlarm = new Temperature(80.0, Temperature.BaseUnit),
                    PosTemperatureWarning = new Temperature(70.0, Temperature.BaseUnit),
                    NegTemperatureWarning = new Temperature(-15.0, Temperature.BaseUnit),
                    NegTemperatureAlarm = new Temperature(-20.0, Temperature.BaseUnit),
                    PosRateOfCondAlarm = new RateOfCondition(6.0, RateOfCondition.BaseUnit),
                    PosRateOfCondWarning = new RateOfCondition(4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondWarning = new RateOfCondition(-4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondAlarm = new RateOfCondition(-6.0, RateOfCondition.BaseUnit),
                }
            },
            {
                HydraulicsRadioButton, new DisplayAlerts
                {
                    PosConditionAlarm = new OilCondition(12.0, OilCondition.BaseUnit),
                    PosConditionWarning = new OilCondition(7.0, OilCondition.BaseUnit),
                    NegConditionWarning = new OilCondition(-5.0, OilCondition.BaseUnit),
                    NegConditionAlarm = new OilCondition(-8.0, OilCondition.BaseUnit),
                    PosTemperatureAlarm = new Temperature(80.0, Temperature.BaseUnit),
                    PosTemperatureWarning = new Temperature(70.0, Temperature.BaseUnit),
                    NegTemperatureWarning = new Temperature(-15.0, Temperature.BaseUnit),
                    NegTemperatureAlarm = new Temperature(-20.0, Temperature.BaseUnit),
                    PosRateOfCondAlarm = new RateOfCondition(6.0, RateOfCondition.BaseUnit),
                    PosRateOfCondWarning = new RateOfCondition(4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondWarning = new RateOfCondition(-4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondAlarm = new RateOfCondition(-6.0, RateOfCondition.BaseUnit),
                }
            },
            {
                CompressorRadioButton, new DisplayAlerts
                {
                    PosConditionAlarm = new OilCondition(15.0, OilCondition.BaseUnit),
                    PosConditionWarning = new OilCondition(12.5, OilCondition.BaseUnit),
                    NegConditionWarning = new OilCondition(-5.0, OilCondition.BaseUnit),
                    NegConditionAlarm = new OilCondition(-7.5, OilCondition.BaseUnit),
                    PosTemperatureAlarm = new Temperature(80.0, Temperature.BaseUnit),
                    PosTemperatureWarning = new Temperature(70.0, Temperature.BaseUnit),
                    NegTemperatureWarning = new Temperature(-15.0, Temperature.BaseUnit),
                    NegTemperatureAlarm = new Temperature(-20.0, Temperature.BaseUnit),
                    PosRateOfCondAlarm = new RateOfCondition(5.0, RateOfCondition.BaseUnit),
                    PosRateOfCondWarning = new RateOfCondition(4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondWarning = new RateOfCondition(-4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondAlarm = new RateOfCondition(-5.0, RateOfCondition.BaseUnit),
                }
            },
            {
                TransformerRadioButton, new DisplayAlerts
                {
                    PosConditionAlarm = new OilCondition(10.0, OilCondition.BaseUnit),
                    PosConditionWarning = new OilCondition(7.0, OilCondition.BaseUnit),
                    NegConditionWarning = new OilCondition(-7.5, OilCondition.BaseUnit),
                    NegConditionAlarm = new OilCondition(-10.0, OilCondition.BaseUnit),
                    PosTemperatureAlarm = new Temperature(60.0, Temperature.BaseUnit),
                    PosTemperatureWarning = new Temperature(50.0, Temperature.BaseUnit),
                    NegTemperatureWarning = new Temperature(-15.0, Temperature.BaseUnit),
                    NegTemperatureAlarm = new Temperature(-20.0, Temperature.BaseUnit),
                    PosRateOfCondAlarm = new RateOfCondition(5.0, RateOfCondition.BaseUnit),
                    PosRateOfCondWarning = new RateOfCondition(4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondWarning = new RateOfCondition(-4.0, RateOfCondition.BaseUnit),
                    NegRateOfCondAlarm = new RateOfCondition(-5.0, RateOfCondition.BaseUnit),
                }
            },
        };
        ResumeLayout();
    }

    /// <summary>
    /// Subscribes to device events. It runs from the Load handler, so the subscriptions exist
    /// before Shown starts reading from the device.
    /// </summary>
    private void WizDisplay_Load(object sender, EventArgs e)
    {
        SubscribeEvents();
    }

    /// <summary>
    /// Because this handler is async void, the controls are filled only after the device read
    /// finishes. Any error during the read is caught inside LoadDataFromDevice.
    /// </summary>
    private async void DisplayExpressConfig25_Shown(object sender, EventArgs e)
    {
        // The read comes first so the fill steps below use the values just read from the device,
        // or the old targets if the read failed.
        await LoadDataFromDevice();
        LoadDisplayUnitsAndAlerts();
        LoadDisplayRatePeriod();
        LoadDisplayBluetoothConfig();
        LoadDisplayTimeOffset();
        // Aligns the device's unit flags with the application-wide unit choice. Writing
        // DisplayUnits.Target can raise DisplayUnits_TargetChanged, which refills the alert
        // controls.
        SetDisplayUnits();

        //Device interval defaults to 5 minutes, if logger functionality is supported
        if (display is DisplayExpress exp)
            exp.LogInterval.Target = TimeSpan.FromMinutes(5);

        // An offset shorter than half a minute either way counts as system time. Checking the box
        // fires its handler, which resets the offset to exactly zero and locks the picker.
        if (Math.Abs(display.TimeOffset.Target.TotalMinutes) < 0.5)
            chkSystemTime.Checked = true;

        // Only the three four-field-panel values are gathered here and compared with each preset.
        // A match checks that radio button, which in turn reapplies the preset through
        // RadOilApp_CheckedChanged.
        var alerts = GetNumUpDownValues();

        foreach (var kvp in AlertPresets)
        {
            if (alerts == kvp.Value)
                kvp.Key.Checked = true;
        }
    }

    /// <summary>
    /// Reads the alert targets and the time offset from the device over its port. It does nothing
    /// for a display without alerts.
    /// </summary>
    private async Task LoadDataFromDevice()
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            try
            {
                // The port is opened only when it is closed, but the finally block closes it in
                // every case.
                if (!display.Port.IsOpen)
                    display.Port.Open();

                // ConfigureAwait(true) resumes on the captured UI context, so event handlers
                // raised by later steps can still touch the controls.
                await displayWithAlerts.PosConditionWarning.ReadValue().ConfigureAwait(true);
                await displayWithAlerts.PosConditionAlarm.ReadValue().ConfigureAwait(true);
                await displayWithAlerts.PosTemperatureAlarm.ReadValue().ConfigureAwait(true);
                await displayWithAlerts.NegTemperatureAlarm.ReadValue().ConfigureAwait(true);
                await display.TimeOffset.ReadValue().ConfigureAwait(true);

                // The eight extra targets are read only in old-version mode, matching the
                // subscriptions made in SubscribeEvents.
                if (OldVersion)
                {

                    await displayWithAlerts.NegConditionAlarm.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.NegConditionWarning.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.PosTemperatureWarning.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.NegTemperatureWarning.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.PosRateOfCondWarning.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.PosRateOfCondAlarm.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.NegRateOfCondWarning.ReadValue().ConfigureAwait(true);
                    await displayWithAlerts.NegRateOfCondAlarm.ReadValue().ConfigureAwait(true);
                }

            }
            catch
            {
                // A port that cannot be opened, or a failed read, leaves the targets as they were,
                // and the page goes on with those values.
                return; // No exception implications on this page
            }
            finally
            {
                // Runs after a success, after the early return in the catch block, and after any
                // failure.
                display.Port.Close();
            }
        }
    }

    /// <summary>
    /// Runs when Next is clicked. It asks for confirmation, then switches to the write page and
    /// passes it the same display object with its edited targets.
    /// </summary>
    private void Menu_NextClicked(object? sender, EventArgs e)
    {
        // Anything other than OK cancels the move and leaves the page and its subscriptions as
        // they were.
        if (MessageBox.Show(Resources.StrDlgLastConfigPage, Resources.StrConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
        UnsubscribeEvents();
        try
        {
            // The write page takes over the header and page count, and advances the page number by
            // one.
            var p = new WriteDeviceForm25<Serial.Devices.Display>(display)
            {
                PageHeaderText = PageHeaderText,
                TotalPages25 = TotalPages25,
                CurrentPage25 = CurrentPage25 + 1
            };
            RequestPageChange(p);
        }
        catch
        {
            // If building or switching the page throws, events are resubscribed and the user stays
            // on this page.
            SubscribeEvents();
        }
    }
    /// <summary>
    /// Shared handler for all six application radio buttons.
    /// </summary>
    private void RadOilApp_CheckedChanged(object sender, EventArgs e)
    {
        // This runs before the Checked test, so it also runs for a button that is losing its
        // check.
        display.Application = ((RadioButton)sender).Text;

        if (sender is RadioButton rdb)
        {
            // Past this point only the newly checked button acts, so the preset is applied once
            // per selection.
            if (!rdb.Checked) return;

            // "Other" has no preset. It only opens the advanced panel so the user can enter values
            // by hand.
            if (rdb.Text == "Other")
                chkShowAdvanced.Checked = true;
            else if (AlertPresets.ContainsKey(rdb))
            {
                if (display is DisplayExpress expressDisplay)
                {
                    // Only Engine uses index 2 of the standard periods; every other preset uses
                    // index 0.
                    if (rdb == EngineRadioButton)
                        expressDisplay.RateOfCondPeriod.Target = RateOfCondition.StandardTimePeriods[2];
                    else
                        expressDisplay.RateOfCondPeriod.Target = RateOfCondition.StandardTimePeriods[0];
                }
                // Setting the controls fires their ValueChanged handlers, and those write the
                // preset into the device targets.
                SetNumUpDownValues(AlertPresets[rdb]);
            }
        }
    }

    private void RadConfig_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Stops the timer so the 250 ms refresh cannot overwrite what the user is typing.
    /// </summary>
    private void DtpDateTime_Enter(object sender, EventArgs e)
    {
        tmrUpdate.Stop();
    }

    /// <summary>
    /// Stores the edited time as an offset from now, then resumes the periodic refresh.
    /// </summary>
    private void DtpDateTime_Leave(object sender, EventArgs e)
    {
        display.TimeOffset.Target = dtpDateTime.Value - DateTime.Now;
        tmrUpdate.Start();
    }

    /// <summary>
    /// Does the same as chkUseSystemTime_CheckedChanged: the picker is enabled only when system
    /// time is off.
    /// </summary>
    private void ChkSystemTime_CheckedChanged(object sender, EventArgs e)
    {
        dtpDateTime.Enabled = !chkSystemTime.Checked;
        display.TimeOffset.Target = chkSystemTime.Checked ? TimeSpan.Zero : dtpDateTime.Value - DateTime.Now;
    }

    private void CmbRatePeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Device unit changes refill the alert controls, because the stored values and their bounds
    /// depend on units.
    /// </summary>
    private void DisplayUnits_TargetChanged(object? sender, EventArgs e)
    {
        LoadDisplayUnitsAndAlerts();
    }

    private void DisplayRatePeriod_TargetChanged(object? sender, EventArgs e)
    {
        LoadDisplayRatePeriod();
    }

    private void DisplayTimeOffset_TargetChanged(object? sender, EventArgs e)
    {
        LoadDisplayTimeOffset();
    }

    private void DisplayConfig_TargetChanged(object? sender, EventArgs e)
    {
        LoadDisplayBluetoothConfig();
    }

    #endregion

    #region Events

    /// <summary>
    /// Every page change, including Home and Next, drops this page's device subscriptions before
    /// the base class switches pages.
    /// </summary>
    protected override void RequestPageChange(Page NextPage)
    {
        UnsubscribeEvents();
        base.RequestPageChange(NextPage);
    }

    /// <summary>
    /// Attaches device TargetChanged events to the control-update handlers. Each interface is
    /// checked separately, so a display gets only the subscriptions it supports.
    /// </summary>
    private void SubscribeEvents()
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            displayWithAlerts.PosConditionWarning.TargetChanged += PosConditionWarning_TargetChanged;
            displayWithAlerts.PosConditionAlarm.TargetChanged += PosConditionAlarm_TargetChanged;
            displayWithAlerts.PosTemperatureAlarm.TargetChanged += PosTemperatureAlarm_TargetChanged;
            displayWithAlerts.NegTemperatureAlarm.TargetChanged += NegTemperatureAlarm_TargetChanged;

            // The eight extra subscriptions match the extra reads done in LoadDataFromDevice in
            // old-version mode.
            if (OldVersion)
            {

                displayWithAlerts.NegConditionAlarm.TargetChanged += NegConditionAlarm_TargetChanged;
                displayWithAlerts.NegConditionWarning.TargetChanged += NegConditionWarning_TargetChanged;
                displayWithAlerts.PosTemperatureWarning.TargetChanged += PosTemperatureWarning_TargetChanged;
                displayWithAlerts.NegTemperatureWarning.TargetChanged += NegTemperatureWarning_TargetChanged;

                displayWithAlerts.PosRateOfCondWarning.TargetChanged += PosRateOfCondWarning_TargetChanged;
                displayWithAlerts.PosRateOfCondAlarm.TargetChanged += PosRateOfCondAlarm_TargetChanged;
                displayWithAlerts.NegRateOfCondWarning.TargetChanged += NegRateOfCondWarning_TargetChanged;
                displayWithAlerts.NegRateOfCondAlarm.TargetChanged += NegRateOfCondAlarm_TargetChanged;
            }
        }

        if (display is IHaveUnits displayWithUnits)
            displayWithUnits.DisplayUnits.TargetChanged += DisplayUnits_TargetChanged;
        if (display is IHaveBluetooth displayWithBluetooth)
            displayWithBluetooth.BluetoothConfig.TargetChanged += DisplayConfig_TargetChanged;
        if (display is DisplayExpress expDisplay)
            expDisplay.RateOfCondPeriod.TargetChanged += DisplayRatePeriod_TargetChanged;

        // Every display has a time offset, so this subscription is unconditional.
        display.TimeOffset.TargetChanged += DisplayTimeOffset_TargetChanged;
    }

    /// <summary>
    /// Each of the four shared targets feeds one control on each panel, so both panels stay in
    /// step. Values are clamped, because NumericUpDown rejects a Value outside its bounds.
    /// </summary>
    private void NegTemperatureAlarm_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            txtUnderTempAlarm.Value = LimitToNumericUpDown(txtUnderTempAlarm, (decimal)displayWithAlerts.NegTemperatureAlarm.Target.Value);
            txtLowerOperatingTemp.Value = LimitToNumericUpDown(txtLowerOperatingTemp, (decimal)displayWithAlerts.NegTemperatureAlarm.Target.Value);
        }
    }

    /// <summary>
    /// The upper temperature alarm drives the upper operating temperature control on the four-field
    /// panel and the over-temperature alarm control on the old panel.
    /// </summary>
    private void PosTemperatureAlarm_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            txtUpperOperatingTemp.Value = LimitToNumericUpDown(txtUpperOperatingTemp, (decimal)displayWithAlerts.PosTemperatureAlarm.Target.Value);
            txtOverOpTempAlarm.Value = LimitToNumericUpDown(txtOverOpTempAlarm, (decimal)displayWithAlerts.PosTemperatureAlarm.Target.Value);
        }
    }

    /// <summary>
    /// The condition warning drives the expected oil life control on the four-field panel and the
    /// end-of-life warning control on the old panel.
    /// </summary>
    private void PosConditionWarning_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            txtEOLWarn.Value = LimitToNumericUpDown(txtEOLWarn, (decimal)displayWithAlerts.PosConditionWarning.Target.Value);
            txtExpectedOilLife.Value = LimitToNumericUpDown(txtExpectedOilLife, (decimal)displayWithAlerts.PosConditionWarning.Target.Value);
        }
    }

    /// <summary>
    /// The condition alarm drives the TDN end-of-life control on the four-field panel and the
    /// end-of-life alarm control on the old panel.
    /// </summary>
    private void PosConditionAlarm_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            txtEOLAlarm.Value = LimitToNumericUpDown(txtEOLAlarm, (decimal)displayWithAlerts.PosConditionAlarm.Target.Value);
            txtOilLifeTDN.Value = LimitToNumericUpDown(txtOilLifeTDN, (decimal)displayWithAlerts.PosConditionAlarm.Target.Value);
        }
    }

    /// <summary>
    /// The handlers below feed only old-panel controls, and they are subscribed only when
    /// OldVersion is set.
    /// </summary>
    private void NegConditionAlarm_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtNegDegradationAlarm.Value = LimitToNumericUpDown(txtNegDegradationAlarm, (decimal)displayWithAlerts.NegConditionAlarm.Target.Value);
    }

    private void NegRateOfCondAlarm_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtOilQualNegDegRateAlarm.Value = LimitToNumericUpDown(txtOilQualNegDegRateAlarm, (decimal)displayWithAlerts.NegRateOfCondAlarm.Target.Value);
    }

    private void NegRateOfCondWarning_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtOilQualNegDegRateWarn.Value = LimitToNumericUpDown(txtOilQualNegDegRateWarn, (decimal)displayWithAlerts.NegRateOfCondWarning.Target.Value);
    }

    private void PosRateOfCondAlarm_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtOilQualHighDegRateAlarm.Value = LimitToNumericUpDown(txtOilQualHighDegRateAlarm, (decimal)displayWithAlerts.PosRateOfCondAlarm.Target.Value);
    }

    private void PosRateOfCondWarning_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtOilQualHighDegRateWarn.Value = LimitToNumericUpDown(txtOilQualHighDegRateWarn, (decimal)displayWithAlerts.PosRateOfCondWarning.Target.Value);
    }

    private void NegTemperatureWarning_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtUnderTempWarn.Value = LimitToNumericUpDown(txtUnderTempWarn, (decimal)displayWithAlerts.NegTemperatureWarning.Target.Value);
    }

    private void PosTemperatureWarning_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtOverTempWarn.Value = LimitToNumericUpDown(txtOverTempWarn, (decimal)displayWithAlerts.PosTemperatureWarning.Target.Value);
    }

    private void NegConditionWarning_TargetChanged(object? sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            txtNegDegradationWarn.Value = LimitToNumericUpDown(txtNegDegradationWarn, (decimal)displayWithAlerts.NegConditionWarning.Target.Value);
    }

    private void UnsubscribeEvents()
    {

    }
    #endregion

    #region Events

    private void UpdateUnitLabels()
    {
        UpdateRateLabels();
    }

    /// <summary>
    /// Builds the rate-of-condition period text, using hours for an express display whose period is
    /// under a day and days otherwise.
    /// </summary>
    private void UpdateRateLabels()
    {
        if (display is IHaveAlerts displayWithAlerts)
        {
            // Defaults to one day, so a display that is not an express display always takes the
            // days branch with the value 1.
            var period = new TimeSpan(1, 0, 0, 0);
            if (displayWithAlerts is DisplayExpress expressDisplay)
                period = expressDisplay.RateOfCondPeriod.Target;

            // For example, a 12-hour period formats 12 with the hours string, and a 2-day period
            // formats 2 with the days string.
            if (displayWithAlerts is DisplayExpress && period < TimeSpan.FromDays(1))
            {
                var text = string.Format(Resources.StrFmtRateOfCondTimePeriodHours, period.TotalHours);

            }
            else
            {
                var text = string.Format(Resources.StrFmtRateOfCondTimePeriodDays, period.TotalDays);
            }
        }
    }

    /// <summary>
    /// Rewrites the temperature and condition flags to match the global unit choice and keeps every
    /// other flag bit.
    /// </summary>
    private void SetDisplayUnits()
    {
        if (display is IHaveUnits displayWithUnits)
        {
            IHaveUnits.EUnits displayUnits = displayWithUnits.DisplayUnits.Target;

            var temp = Temperature.GlobalUnit;
            // Because & binds tighter than |, each line clears the opposing flag and then sets the
            // chosen one. For example, Celsius|TanDelta with a global unit of Fahrenheit becomes
            // Fahrenheit|TanDelta.
            if (temp == Temperature.Celsius)
                displayUnits = displayUnits & ~IHaveUnits.EUnits.Fahrenheit | IHaveUnits.EUnits.Celsius;
            else if (temp == Temperature.Fahrenheit)
                displayUnits = displayUnits & ~IHaveUnits.EUnits.Celsius | IHaveUnits.EUnits.Fahrenheit;

            var cond = OilCondition.GlobalUnit;
            // Each of the three condition units clears the other two. If the global unit is none
            // of them, the condition flags stay as they were.
            if (cond == OilCondition.LossFactor)
                displayUnits = displayUnits & ~(IHaveUnits.EUnits.TanDelta | IHaveUnits.EUnits.OilQualityIndex) | IHaveUnits.EUnits.LossFactor;
            else if (cond == OilCondition.OilQualityIndex)
                displayUnits = displayUnits & ~(IHaveUnits.EUnits.TanDelta | IHaveUnits.EUnits.LossFactor) | IHaveUnits.EUnits.OilQualityIndex;
            else if (cond == OilCondition.TanDeltaNumber)
                displayUnits = displayUnits & ~(IHaveUnits.EUnits.OilQualityIndex | IHaveUnits.EUnits.LossFactor) | IHaveUnits.EUnits.TanDelta;

            // This runs even when nothing changed, and it can raise DisplayUnits_TargetChanged.
            displayWithUnits.DisplayUnits.Target = displayUnits;
        }
    }

    private void LoadDisplayRatePeriod()
    {
    }

    /// <summary>
    /// Resets the four-field panel's bounds from the unit limits and then copies the device's alert
    /// values into the controls.
    /// </summary>
    private void LoadDisplayUnitsAndAlerts()
    {


        if (display is IHaveAlerts alertDisplay)
        {
            // Taking Min and Max of the pair gives ordered bounds whichever of MinValue or
            // MaxValue is larger. Changing the bounds can shift a control's current value into
            // range.
            decimal minIndex = (decimal)Math.Min((double)OilCondition.MinValue, (double)OilCondition.MaxValue);
            txtOilLifeTDN.Minimum = minIndex;
            decimal maxIndex = (decimal)Math.Max((double)OilCondition.MinValue, (double)OilCondition.MaxValue);
            txtOilLifeTDN.Maximum = maxIndex;
            decimal minTemp = (decimal)Math.Min((double)Temperature.MinValue, (double)Temperature.MaxValue);
#pragma warning disable S1854 // Unused assignments should be removed
            txtUpperOperatingTemp.Minimum = minTemp;
#pragma warning restore S1854 // Unused assignments should be removed
            txtLowerOperatingTemp.Minimum = minTemp;
            decimal maxTemp = (decimal)Math.Max((double)Temperature.MinValue, (double)Temperature.MaxValue);
            txtUpperOperatingTemp.Maximum = maxTemp;
#pragma warning disable S1854 // Unused assignments should be removed
            txtLowerOperatingTemp.Maximum = maxTemp;
#pragma warning restore S1854 // Unused assignments should be removed

            // The values are loaded after the bounds are set, so they are clamped to the new
            // limits.
            SetNumUpDownValues(alertDisplay.ToAlertStructure());
        }
        UpdateUnitLabels();

    }

    private void LoadDisplayBluetoothConfig()
    {
    }

    /// <summary>
    /// Shows the device clock, computed as now plus the offset, in the picker. The timer calls this
    /// every 250 ms and so do offset changes.
    /// </summary>
    private void LoadDisplayTimeOffset()
    {
        // The offset event may arrive off the UI thread, so the call is rerun on the UI thread
        // before the picker is touched.
        if (InvokeRequired)
        {
            Invoke(new Action(LoadDisplayTimeOffset));
            return;
        }

        // The result is clamped to the picker's MinDate and MaxDate, because assigning a Value
        // outside that range throws.
        var offsetTicks = Math.Max(dtpDateTime.MinDate.Ticks, Math.Min(dtpDateTime.MaxDate.Ticks, (DateTime.Now + display.TimeOffset.Target).Ticks));
        dtpDateTime.Value = new DateTime(offsetTicks);
    }

    /// <summary>
    /// Collects only the three four-field-panel values, with a null unit, for comparison against
    /// the presets in Shown.
    /// </summary>
    private DisplayAlerts GetNumUpDownValues()
    {
        return new DisplayAlerts
        {
            PosConditionAlarm = new OilCondition((double)txtOilLifeTDN.Value, null),
            PosTemperatureAlarm = new Temperature((double)txtUpperOperatingTemp.Value, null),
            NegTemperatureAlarm = new Temperature((double)txtLowerOperatingTemp.Value, null),
        };
    }

    /// <summary>
    /// Copies a threshold set into the controls of the active panel. Each assignment that changes a
    /// value also writes the matching device target through its ValueChanged handler.
    /// </summary>
    private void SetNumUpDownValues(DisplayAlerts alerts)
    {
        // Old-version mode fills all twelve warning and alarm controls.
        if (OldVersion)
        {
            txtEOLWarn.Value = LimitToNumericUpDown(txtEOLWarn, (decimal)alerts.PosConditionWarning.Value);
            txtEOLAlarm.Value = LimitToNumericUpDown(txtEOLAlarm, (decimal)alerts.PosConditionAlarm.Value);

            txtOverTempWarn.Value = LimitToNumericUpDown(txtOverTempWarn, (decimal)alerts.PosTemperatureWarning.Value);
            txtOverOpTempAlarm.Value = LimitToNumericUpDown(txtOverOpTempAlarm, (decimal)alerts.PosTemperatureAlarm.Value);

            txtUnderTempWarn.Value = LimitToNumericUpDown(txtUnderTempWarn, (decimal)alerts.NegTemperatureWarning.Value);
            txtUnderTempAlarm.Value = LimitToNumericUpDown(txtUnderTempAlarm, (decimal)alerts.NegTemperatureAlarm.Value);

            txtOilQualNegDegRateWarn.Value = LimitToNumericUpDown(txtOilQualNegDegRateWarn, (decimal)alerts.NegRateOfCondWarning.Value);
            txtOilQualNegDegRateAlarm.Value = LimitToNumericUpDown(txtOilQualNegDegRateAlarm, (decimal)alerts.NegRateOfCondAlarm.Value);

            txtOilQualHighDegRateWarn.Value = LimitToNumericUpDown(txtOilQualHighDegRateWarn, (decimal)alerts.PosRateOfCondWarning.Value);
            txtOilQualHighDegRateAlarm.Value = LimitToNumericUpDown(txtOilQualHighDegRateAlarm, (decimal)alerts.PosRateOfCondAlarm.Value);

            txtNegDegradationWarn.Value = LimitToNumericUpDown(txtNegDegradationWarn, (decimal)alerts.NegConditionWarning.Value);
            txtNegDegradationAlarm.Value = LimitToNumericUpDown(txtNegDegradationAlarm, (decimal)alerts.NegConditionAlarm.Value);
        }
        else
        {
            // The four-field panel fills four controls: the two condition values and the two
            // temperature alarms. The other eight targets are not touched here.
            txtOilLifeTDN.Value = LimitToNumericUpDown(txtOilLifeTDN, (decimal)alerts.PosConditionAlarm.Value);
            txtExpectedOilLife.Value = LimitToNumericUpDown(txtExpectedOilLife, (decimal)alerts.PosConditionWarning.Value);

            txtUpperOperatingTemp.Value = LimitToNumericUpDown(txtUpperOperatingTemp, (decimal)alerts.PosTemperatureAlarm.Value);
            txtLowerOperatingTemp.Value = LimitToNumericUpDown(txtLowerOperatingTemp, (decimal)alerts.NegTemperatureAlarm.Value);
        }
    }

    /// <summary>
    /// Clamps a value into the control's range. For example, with the designer bounds of
    /// ±1,000,000, the value 1,500,000 becomes 1,000,000.
    /// </summary>
    private decimal LimitToNumericUpDown(NumericUpDown limitToMe, decimal value) => Math.Max(limitToMe.Minimum, Math.Min(limitToMe.Maximum, value));
    #endregion

    /// <summary>
    /// Fires every 250 ms from the moment the form is built, because the designer enables the
    /// timer. Entering the picker stops it.
    /// </summary>
    private void TmrUpdate_Tick(object sender, EventArgs e)
    {
        LoadDisplayTimeOffset();
    }

    /// <summary>
    /// Subscribes first, then shows the page header passed in by the wizard in place of the
    /// designer title.
    /// </summary>
    private void DisplayExpressConfig25_Load(object sender, EventArgs e)
    {

        WizDisplay_Load(sender, e);

        lblHeader.Text = PageHeaderText;
    }

    /// <summary>
    /// Shared by Home and Back. It returns to the home page without a confirmation prompt and
    /// without writing anything to the device.
    /// </summary>
    private void btnHome_Click(object sender, EventArgs e)
    {
        // A call from another thread is posted back to the UI thread and handled there.
        if (InvokeRequired)
        {
            PostInvoke(btnHome_Click, sender, e);
            return;
        }

        RequestPageChange(new Home25());
    }

    /// <summary>
    /// Each old-panel control writes its own target, using null as the unit, whereas the presets
    /// use BaseUnit.
    /// </summary>
    private void txtEOLWarn_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosConditionWarning.Target = new OilCondition((double)txtEOLWarn.Value, null);
    }

    private void txtEOLAlarm_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosConditionAlarm.Target = new OilCondition((double)txtEOLAlarm.Value, null);
    }

    private void txtNegDegradationWarn_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegConditionWarning.Target = new OilCondition((double)txtNegDegradationWarn.Value, null);
    }

    private void txtNegDegradationAlarm_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegConditionAlarm.Target = new OilCondition((double)txtNegDegradationAlarm.Value, null);
    }

    private void txtOverTempWarn_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosTemperatureWarning.Target = new Temperature((double)txtOverTempWarn.Value, null);
    }

    private void txtOverOpTempAlarm_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosTemperatureAlarm.Target = new Temperature((double)txtOverOpTempAlarm.Value, null);
    }

    private void txtUnderTempWarn_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegTemperatureWarning.Target = new Temperature((double)txtUnderTempWarn.Value, null);
    }

    private void txtUnderTempAlarm_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegTemperatureAlarm.Target = new Temperature((double)txtUnderTempAlarm.Value, null);
    }

    private void txtOilQualHighDegRateWarn_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosRateOfCondWarning.Target = new RateOfCondition((double)txtOilQualHighDegRateWarn.Value, null);
    }

    private void txtOilQualHighDegRateAlarm_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosRateOfCondAlarm.Target = new RateOfCondition((double)txtOilQualHighDegRateAlarm.Value, null);
    }

    private void txtOilQualNegDegRateWarn_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegRateOfCondWarning.Target = new RateOfCondition((double)txtOilQualNegDegRateWarn.Value, null);
    }

    private void txtOilQualNegDegRateAlarm_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegRateOfCondAlarm.Target = new RateOfCondition((double)txtOilQualNegDegRateAlarm.Value, null);
    }

    /// <summary>
    /// The four-field-panel controls write the same four targets as their old-panel counterparts,
    /// so an edit on one panel reaches the other through TargetChanged.
    /// </summary>
    private void TxtOilLifeTDN_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosConditionAlarm.Target = new OilCondition((double)txtOilLifeTDN.Value, null);
    }

    private void TxtExpectedOilLife_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosConditionWarning.Target = new OilCondition((double)txtExpectedOilLife.Value, null);
    }

    private void TxtLowerOperatingTemp_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.NegTemperatureAlarm.Target = new Temperature((double)txtLowerOperatingTemp.Value, null);
    }

    private void TxtUpperOperatingTemp_ValueChanged(object sender, EventArgs e)
    {
        if (display is IHaveAlerts displayWithAlerts)
            displayWithAlerts.PosTemperatureAlarm.Target = new Temperature((double)txtUpperOperatingTemp.Value, null);
    }
}
