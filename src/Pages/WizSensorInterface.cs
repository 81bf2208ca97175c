/*
 * A wizard page where the user chooses how a connected sensor will communicate: a preset partner
 * device, a preset with a numbered node, or a custom protocol, bit rate and node id, along with a
 * name and advanced smoothing and analytics settings. Control handlers write straight into the
 * sensor's Target values. When the page is shown, it subscribes to each value's TargetChanged
 * event so that the Load methods copy targets back into the controls, and changes flow both ways.
 * The Shown handler reads the supported serial types, loads every value, and then picks a device
 * preset from the current targets. Dispose detaches those handlers, Next hands the same sensor to
 * the following page, and Home or Prev dispose the sensor after the user confirms.
 */
using Serial;
using Serial.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Serial.Devices.Sensor;

namespace Ralnelix.Pages
{
    public partial class WizSensorInterface : Page
	{
		/// <summary>
		/// Shared with the next wizard page. This page disposes it only when the user goes back
		/// home.
		/// </summary>
		private readonly Sensor sensor;
		/// <summary>
		/// Sized to the larger node count, which is 10. Radio n stands for node id n + 1, and the
		/// constructor fills the array.
		/// </summary>
		private readonly StyledRadioButton[] radNodes = new StyledRadioButton[Math.Max(numNodesOqdp, numNodesOqtg)];
		private const uint numNodesOqdp = 4;
		/// <summary>
		/// Node counts for the two presets. Only the first numNodesOqtg radios are shown for the
		/// Oqtg preset, and its node ids must lie in 1..numNodesOqtg.
		/// </summary>
		private const uint numNodesOqtg = 10;

		private IContainer components = null;
		private MenuBar menuBar;
		private TableLayoutPanel tblLayout;
		private Label lblSelectDevice;
		private StyledRadioButton radDevOqde;
		private Label lblSelectNode;
		private Label lblSensorName;
		private TextBox txtSensorName;
		private TableLayoutPanel tblCustomComms;
		private TableLayoutPanel tblSerialType;
		private CheckBox chkCommsSelfStart;
		private StyledRadioButton radCommsPeltaRen;
		private StyledRadioButton radCommsModbus;
		private StyledRadioButton radCommsCanOpen;
		private Label lblNodeId;
		private Label lblBitRate;
		/// <summary>
		/// The list is rebound for each protocol by LoadSensorSerialType. Keys are baud enum values
		/// and display text comes from the dictionaries below.
		/// </summary>
		private ComboBox cmbBaud;
		/// <summary>
		/// Limited to 0..255 in InitializeComponent, so the byte cast in NumId_ValueChanged stays
		/// in range.
		/// </summary>
		private NumericUpDown numId;
		private StyledRadioButton radDevCustom;
		private TableLayoutPanel tblDevice;
		private TableLayoutPanel tblSensorNodes;
		private DeviceInfo deviceInfo;
		private Panel pnlContent;
		private Panel pnlDevices;
		private Label lblSerialType;
		private Panel pnlSerialConfig;
		private TableLayoutPanel tblSerialConfig;
		private Label lblSerialConfig;
		private Panel pnlSensorName;
		private Panel pnlSelectNode;
		private Panel pnlCustomComms;
		private Label lblCustomComms;
		private Panel pnlDeviceInfo;
		private TableLayoutPanel tblSensorName;
		private PictureBox imgSensorName;
		private LinkLabel lnkAdvanced;
		private TableLayoutPanel tblAdvanced;
		private StyledRadioButton radCommsJ1939;
		private StyledRadioButton radDevOqtg;
		private TableLayoutPanel tblAdvancedContent;
		private Panel pnlSmoothing;
		private TableLayoutPanel tblSmoothing;
		private Label lblSmoothing;
		private StyledRadioButton radSmoothingHigh;
		private StyledRadioButton radSmoothingOff;
		private StyledRadioButton radSmoothingLow;
		private StyledRadioButton radSmoothingMid;
		private Label lblMaxOilTemp;
		private Label lblOilLifeDays;
		private NumericUpDown txtMaxOilTemp;
		private NumericUpDown txtOilLifeDays;
		private CheckBox chkOnboardAnalytics;
		
		/// <summary>
		/// Sets captions and builds the node radios. Sensor values are not read here; that waits
		/// for the Shown handler.
		/// </summary>
		public WizSensorInterface(Sensor Sensor) : base()
		{
			sensor = Sensor;

			InitializeComponent();
			// Must follow InitializeComponent, which is what creates deviceInfo.
			deviceInfo.Device = sensor;

            menuBar.Text = string.Format(Properties.Resources.StrFmtConfigureDevice, Branding.StrOqsxLong);
			// Firmware below 4.0 gets the older header image.
			menuBar.Image = sensor.FwVersion < new Version(4, 0) ? Properties.Resources.ImgOqsx : Branding.ImgOqsx2;
			lblSelectDevice.Text = Properties.Resources.StrSelectSensorPartner;
			lblSelectNode.Text = Properties.Resources.StrSelectNode;
			lblSensorName.Text = string.Format(Properties.Resources.StrFmtSensorName, Branding.StrOqdeShort, Branding.StrOqdpShort);
			lblNodeId.Text = Properties.Resources.StrNodeId;
			lblBitRate.Text = Properties.Resources.StrBitRate;
			lblSmoothing.Text = Properties.Resources.StrSmoothing;
			lnkAdvanced.Text = Properties.Resources.StrShowAdvancedSettings;
			chkCommsSelfStart.Text = Properties.Resources.StrCommsSelfStarting;

			radDevOqde.Text = Branding.StrOqdeLong;
			radDevOqtg.Text = Branding.StrOqtgLong;
			radDevCustom.Text = Properties.Resources.StrCustomCommsSettings;
			radCommsPeltaRen.Text = Branding.StrCommsPeltaren;
			radCommsCanOpen.Text = Properties.Resources.StrCommsCanOpen;
			radCommsModbus.Text = Properties.Resources.StrCommsModbus;
			radCommsJ1939.Text = Properties.Resources.StrCommsJ1939;
			radSmoothingOff.Text = Properties.Resources.StrDisabled;
			radSmoothingLow.Text = Properties.Resources.StrLow;
			radSmoothingMid.Text = Properties.Resources.StrMedium;
			radSmoothingHigh.Text = Properties.Resources.StrHigh;
			lblMaxOilTemp.Text = Properties.Resources.StrMaxOilTempLabel;
			lblOilLifeDays.Text = Properties.Resources.StrOilLifeDaysLabel;

			lblCustomComms.Text = Properties.Resources.StrCustomCommsSettings;
			lblSerialType.Text = Properties.Resources.StrSerialType;
			lblSerialConfig.Text = Properties.Resources.StrAddressAndTimings;
			chkOnboardAnalytics.Text = Properties.Resources.StrOnBoardAnalyticsEnabled;

			// Each radio gets a new auto-sized row of tblSensorNodes, below lblSelectNode in row
			// 0. RowCount is raised before the add, so RowCount - 1 is the new row; for example, n
			// = 0 lands in row 1.
			for (int n = 0; n < radNodes.Length; n++)
			{
				radNodes[n] = new StyledRadioButton
				{
					AutoSize = true,
					Dock = DockStyle.Fill,
					Text = $"{Branding.StrOqsxLong} {n + 1}",
					TabIndex = n,
					TabStop = true,
					Margin = radDevCustom.Margin
				};

				tblSensorNodes.RowCount++;
				tblSensorNodes.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				tblSensorNodes.Controls.Add(radNodes[n], 0, tblSensorNodes.RowCount - 1);
				radNodes[n].CheckedChanged += RadNodes_CheckedChanged;
				radNodes[n].BringToFront();
			}
		}
		
		/// <summary>
		/// Subscriptions are made here rather than in the constructor, and Dispose removes them.
		/// The order of steps matters: the comms radios are enabled or disabled first, because
		/// their EnabledChanged handler hides unsupported ones and syncs the device presets before
		/// any value is loaded.
		/// </summary>
		private void WizSensorInterface_Shown(object sender, EventArgs e)
		{
			cmbBaud.ValueMember = "Key";
			cmbBaud.DisplayMember = "Value";

			IEnumerable<ESerialType> supportedSerialTypes = sensor.GetSupportedSerialTypes();
			radCommsPeltaRen.Enabled = supportedSerialTypes.Contains(ESerialType.PeltaRen);
			radCommsModbus.Enabled = supportedSerialTypes.Contains(ESerialType.Modbus);
			radCommsCanOpen.Enabled = supportedSerialTypes.Contains(ESerialType.CanOpen);
			radCommsJ1939.Enabled = supportedSerialTypes.Contains(ESerialType.J1939);
			chkCommsSelfStart.Visible = supportedSerialTypes.Contains(ESerialType.CanOpen);
			sensor.SerialType.TargetChanged += SensorSerialType_TargetChanged;
			sensor.BaudRateRs485.TargetChanged += SensorBaud_TargetChanged;
			sensor.BaudRateCanbus.TargetChanged += SensorBaud_TargetChanged;
			sensor.NodeId.TargetChanged += SensorNodeId_TargetChanged;
			sensor.MaxOilTemp.TargetChanged += MaxOilTemp_TargetChanged;
			sensor.OilLifeDays.TargetChanged += OilLifeDays_TargetChanged;
			sensor.OnboardAnalyticsEnabled.TargetChanged += OnboardAnalytics_TargetChanged;

			// Smoothing levels are multiples of PassVariance. A zero variance would make every
			// level zero, so a default of 3.0 is written first.
			if (sensor.FilterHysteresis.IsSupported && sensor.PassVariance.IsSupported)
			{
				if (sensor.PassVariance.Target <= float.Epsilon)
				{
					sensor.PassVariance.Target = 3.0f;
				}
				sensor.FilterHysteresis.TargetChanged += SensorFilterHysteresis_TargetChanged;
				sensor.PassVariance.TargetChanged += SensorFilterHysteresis_TargetChanged;
				pnlSmoothing.Enabled = true;
			}
			else
			{
				pnlSmoothing.Enabled = false;
			}
			sensor.SensorName.TargetChanged += SensorName_TargetChanged;

			// Each Load copies a sensor target into its control. Checking radios here fires their
			// CheckedChanged handlers, which write targets back.
			LoadSensorSerialType();
			LoadSensorBaud();
			LoadSensorNodeId();
			LoadSensorFilterHysteresis();
			LoadSensorName();
			LoadMinOilTemp();
			LoadMaxOilTemp();
			LoadOilLifeDays();
			LoadOnboardAnalyticsEnabled();

			// The preset is chosen from the current targets. Checking a preset radio fires
			// RadDevice_CheckedChanged, which writes the same serial type and baud back. Anything
			// that matches neither preset falls to Custom.
			if (BaseSerialType == ESerialType.PeltaRen && sensor.BaudRateRs485.Target == EBaudRateRs485.Oqde)
			{
				radDevOqde.Checked = true;
			}
			else if (BaseSerialType == ESerialType.CanOpen && sensor.BaudRateCanbus.Target == EBaudRateCanbus.Kbps125 && (1 <= sensor.NodeId.Target && sensor.NodeId.Target <= numNodesOqtg))
			{
				radDevOqtg.Checked = true;
			}
			else
			{
				radDevCustom.Checked = true;
			}

			// Selects the radio for the current node id. For example, NodeId 3 checks radNodes[2],
			// while 0 or a value above 10 checks none.
			if (0 < sensor.NodeId.Target && sensor.NodeId.Target - 1 < radNodes.Length)
			{
				radNodes[sensor.NodeId.Target - 1].Checked = true;
			}

			txtSensorName.Text = sensor.SensorName.Target;

			lnkAdvanced.Text = Properties.Resources.StrShowAdvancedSettings;
			// From here on, the advanced block's visibility follows the Enabled state of its child
			// controls, including children added later.
			tblAdvancedContent.ControlAdded += TblAdvancedContent_ControlAdded;
			tblAdvancedContent.ControlRemoved += TblAdvancedContent_ControlRemoved;
			foreach (Control ctrl in tblAdvancedContent.Controls)
			{
				ctrl.EnabledChanged += TblAdvanced_Ctrl_EnabledChanged;
			}
			LoadShowAdvanced();
		}

		/// <summary>
		/// Keeps the EnabledChanged subscription in step with the children of tblAdvancedContent,
		/// and recomputes visibility after every add or remove.
		/// </summary>
		private void TblAdvancedContent_ControlAdded(object sender, ControlEventArgs e)
		{
			e.Control.EnabledChanged += TblAdvanced_Ctrl_EnabledChanged;
			LoadShowAdvanced();
		}
		private void TblAdvancedContent_ControlRemoved(object sender, ControlEventArgs e)
		{
			e.Control.EnabledChanged -= TblAdvanced_Ctrl_EnabledChanged;
			LoadShowAdvanced();
		}

		private void TblAdvanced_Ctrl_EnabledChanged(object sender, EventArgs e)
		{
			LoadShowAdvanced();
		}

		private void PnlContent_ControlAdded(object sender, ControlEventArgs e)
		{
			// Enables tab-order inside the panel.
			pnlContent.Controls.SetChildIndex(e.Control, e.Control.TabIndex);
		}

		/// <summary>
		/// Also wired to PrevClicked. After OK the sensor is disposed before the page change,
		/// because it is not handed on.
		/// </summary>
		private void Menu_HomeClicked(object sender, EventArgs e)
		{
			if (MessageBox.Show(Properties.Resources.StrNavHomeConfirmation, Properties.Resources.StrConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				sensor.Dispose();
				RequestPageChange(new Home());
			}
		}

		/// <summary>
		/// Passes the same sensor onward with the page counter advanced by one. Any targets set on
		/// this page travel with it.
		/// </summary>
		private void Menu_NextClicked(object sender, EventArgs e)
		{
			var page = new WizSensorOilSelect(sensor)
			{
				TotalPages =	TotalPages,
				CurrentPage =	CurrentPage + 1
			};
			RequestPageChange(page);
		}

		/// <summary>
		/// A protocol the sensor lacks is hidden and unchecked. Each preset depends on its protocol
		/// radio: Oqde on PeltaRen, Oqtg on CanOpen.
		/// </summary>
		private void RadComms_EnabledChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton radio)
			{
				radio.Visible = radio.Enabled;
				if (!radio.Enabled)
				{
					radio.Checked = false;
				}

				radDevOqde.Enabled = radCommsPeltaRen.Enabled;
				radDevOqtg.Enabled = radCommsCanOpen.Enabled;
				chkCommsSelfStart.Visible = radCommsCanOpen.Enabled;
			}
		}

		/// <summary>
		/// Unchecking the previous radio also raises this event, so only the newly checked radio
		/// acts. Each preset shows its panels and decides whether Next is allowed.
		/// </summary>
		private void RadDevice_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton radio)
			{
				bool setNext = false;
				if (!radio.Checked)
				{
					return;
				}

				if (radio.Equals(radDevOqde))
				{
					pnlSelectNode.Visible = false;
					pnlSensorName.Visible = true;
					pnlCustomComms.Visible = false;

					// Oqde needs no node choice, so Next is allowed at once.
					setNext = true;

					sensor.SerialType.Target = ESerialType.PeltaRen;
					sensor.BaudRateRs485.Target = EBaudRateRs485.Oqde;
				}
				else if (radio.Equals(radDevOqtg))
				{
					pnlSelectNode.Visible = true;
					pnlSensorName.Visible = false;
					pnlCustomComms.Visible = false;

					// For Oqtg, Next is allowed only if a visible node radio is already checked;
					// otherwise RadNodes_CheckedChanged enables it later.
					for (int n = 0; n < radNodes.Length; n++)
					{
						radNodes[n].Visible = n < numNodesOqtg;
						if (n < numNodesOqtg && radNodes[n].Checked)
						{
							setNext = true;
						}
					}

					sensor.SerialType.Target = ESerialType.CanOpen;
					sensor.BaudRateCanbus.Target = EBaudRateCanbus.Kbps125;
				}
				else if (radio.Equals(radDevCustom))
				{
					pnlSelectNode.Visible = false;
					pnlSensorName.Visible = true;
					pnlCustomComms.Visible = true;

					// Custom leaves the serial targets as they are. The user edits them in the
					// custom comms panel.
					setNext = true;
				}
				else
				{
					// Next is disabled before throwing so that an unknown radio cannot leave it
					// enabled.
					menuBar.BtnNextEnabled = false;
					throw new ArgumentException("RadioButton not recognised.", nameof(sender));
				}
				menuBar.BtnNextEnabled = setNext;
			}
			else
			{
				throw new ArgumentException("Argument 'sender' must be a RadioButton", nameof(sender));
			}
		}

		/// <summary>
		/// Finds the checked radio's index by searching the array and stores index + 1 as the node
		/// id. For example, the fourth radio gives NodeId 4.
		/// </summary>
		private void RadNodes_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton radio)
			{
				if (!radio.Checked)
				{
					return;
				}

				int indexChecked = -1;
				for (int n = 0; n < radNodes.Length; n++)
				{
					if (radio.Equals(radNodes[n]))
					{
						indexChecked = n;
						break;
					}
				}

				// The 255 bound keeps index + 1 within a byte.
				if (indexChecked < 0 || 255 < indexChecked)
				{
					throw new ArgumentException("RadioButton not recognised.", nameof(sender));
				}
				sensor.NodeId.Target = (byte)(indexChecked + 1);

				// Only the Oqtg preset gates Next on the node choice.
				if (radDevOqtg.Checked)
				{
					menuBar.BtnNextEnabled = indexChecked < numNodesOqtg;
				}
			}
			else
			{
				throw new ArgumentException("Argument 'sender' must be a RadioButton", nameof(sender));
			}
		}

		/// <summary>
		/// Also handles the self-start checkbox. Target starts from the current base type, so
		/// toggling the box reapplies the current protocol with the new flag. Events from a radio
		/// being unchecked also reach the final write with that base type.
		/// </summary>
		private void RadComms_CheckedChanged(object sender, EventArgs e)
		{
			ESerialType target = BaseSerialType;
			if (sender is RadioButton radio && radio.Checked)
			{
				bool selfStartable = false;
				if (radio.Equals(radCommsPeltaRen))
				{
					target = ESerialType.PeltaRen;
				}
				else if (radio.Equals(radCommsModbus))
				{
					target = ESerialType.Modbus;
				}
				else if (radio.Equals(radCommsCanOpen))
				{
					target = ESerialType.CanOpen;
					selfStartable = true;
				}
				else if (radio.Equals(radCommsJ1939))
				{
					target = ESerialType.J1939;
				}
				// Self-start can be edited only while CanOpen is the chosen protocol.
				chkCommsSelfStart.Enabled = selfStartable;
			}

			// The flag is combined with the protocol. For example, CanOpen with the box checked
			// gives CanOpen | ArbitraryAddressCapable, and BaseSerialType strips the flag again
			// when reading.
			sensor.SerialType.Target = target | (chkCommsSelfStart.Checked ? ESerialType.ArbitraryAddressCapable : ESerialType.NotArbitraryAddressCapable);
		}

		/// <summary>
		/// Hysteresis is set to PassVariance × 1.2, 1.6 or 2.0. With variance 3.0 that gives 3.6,
		/// 4.8 or 6.0. Off writes 0.
		/// </summary>
		private void RadSmoothing_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton radio)
			{
				if (!sensor.FilterHysteresis.IsSupported || !sensor.PassVariance.IsSupported || !radio.Checked)
				{
					return;
				}

				if (radio.Equals(radSmoothingOff))
				{
					sensor.FilterHysteresis.Target = 0.0f;
				}
                else if (radio.Equals(radSmoothingLow))
                {
                    sensor.FilterHysteresis.Target = sensor.PassVariance.Target * 1.2f;
                }
                else if (radio.Equals(radSmoothingMid))
				{
					sensor.FilterHysteresis.Target = sensor.PassVariance.Target * 1.6f;
				}
				else if (radio.Equals(radSmoothingHigh))
				{
					sensor.FilterHysteresis.Target = sensor.PassVariance.Target * 2.0f;
				}
			}
		}

		private void NumId_ValueChanged(object sender, EventArgs e)
		{
			sensor.NodeId.Target = (byte)numId.Value;
		}
        private void MinOilTemp_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The decimal control value is narrowed to the sensor's float target.
        /// </summary>
        private void MaxOilTemp_ValueChanged(object sender, EventArgs e)
        {
            sensor.MaxOilTemp.Target = (float)txtMaxOilTemp.Value;
        }

		private void OilLifeDays_ValueChanged(object sender, EventArgs e)
        {
			sensor.OilLifeDays.Target = (float)txtOilLifeDays.Value;
		}

		/// <summary>
		/// The temperature and oil life fields are re-enabled through
		/// OnboardAnalytics_TargetChanged and LoadOnboardAnalyticsEnabled when the sensor raises
		/// that event.
		/// </summary>
		private void chkOnboardAnalytics_CheckedChanged(object sender, EventArgs e)
		{
			sensor.OnboardAnalyticsEnabled.Target = chkOnboardAnalytics.Checked;
		}

		/// <summary>
		/// CanOpen and J1939 both store into the CAN bus target; a J1939 value is cast by its
		/// number. Every other protocol stores into the RS-485 target. A null selection during
		/// rebinding is ignored.
		/// </summary>
		private void CmbBaud_SelectedValueChanged(object sender, EventArgs e)
		{
			if (BaseSerialType == ESerialType.CanOpen && cmbBaud.SelectedValue != null)
			{
				sensor.BaudRateCanbus.Target = (EBaudRateCanbus)cmbBaud.SelectedValue;
			}
            else if (BaseSerialType == ESerialType.J1939 && cmbBaud.SelectedValue != null)
            {
                sensor.BaudRateCanbus.Target = (EBaudRateCanbus)cmbBaud.SelectedValue;
            }
            else if (BaseSerialType != ESerialType.CanOpen && cmbBaud.SelectedValue != null)
			{
				sensor.BaudRateRs485.Target = (EBaudRateRs485)cmbBaud.SelectedValue;
			}
		}

		private void TxtSensorName_TextChanged(object sender, EventArgs e)
		{
			// Limit is 32 UTF-8 bytes, not characters. Characters are removed from the end until
			// the name fits, so a longer paste is trimmed at once and the message shows once.
			if (Encoding.UTF8.GetByteCount(txtSensorName.Text) > 32)
			{
				string name = txtSensorName.Text;
				while (Encoding.UTF8.GetByteCount(name) > 32)
				{
					name = name.Remove(name.Length - 1, 1);
				}
				txtSensorName.Text = name;
				MessageBox.Show(Properties.Resources.StrMaximumTextLength, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// The name is written to the sensor only when focus leaves the box, not on each keystroke.
		/// </summary>
		private void TxtSensorName_Leave(object sender, EventArgs e)
		{
			sensor.SensorName.Target = txtSensorName.Text;
		}

		/// <summary>
		/// Keeps the pencil icon square and as tall as the text box.
		/// </summary>
		private void TxtSensorName_SizeChanged(object sender, EventArgs e)
		{
			imgSensorName.Height = imgSensorName.Width = txtSensorName.Height;
		}

		/// <summary>
		/// Shows or hides only the inner content. The whole tblAdvanced block is governed by
		/// LoadShowAdvanced.
		/// </summary>
		private void LnkAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			tblAdvancedContent.Visible = !tblAdvancedContent.Visible;
			lnkAdvanced.Text = tblAdvancedContent.Visible ? Properties.Resources.StrHideAdvancedSettings : Properties.Resources.StrShowAdvancedSettings;
		}

		/// <summary>
		/// Both baud values feed the one combo box, so either change reselects it.
		/// </summary>
		private void SensorBaud_TargetChanged(object sender, EventArgs e)
		{
			LoadSensorBaud();
		}

		private void SensorSerialType_TargetChanged(object sender, EventArgs e)
		{
			LoadSensorSerialType();
		}

		private void SensorNodeId_TargetChanged(object sender, EventArgs e)
		{
			LoadSensorNodeId();
		}

		private void MinOilTemp_TargetChanged(object sender, EventArgs e)
        {
			LoadMinOilTemp();
        }

		private void MaxOilTemp_TargetChanged(object sender, EventArgs e)
        {
			LoadMaxOilTemp();
        }

		private void OilLifeDays_TargetChanged(object sender, EventArgs e)
        {
			LoadOilLifeDays();
		}

		private void OnboardAnalytics_TargetChanged(object sender, EventArgs e)
        {
			LoadOnboardAnalyticsEnabled();
		}

		private void SensorFilterHysteresis_TargetChanged(object sender, EventArgs e)
		{
			LoadSensorFilterHysteresis();
		}

		private void SensorName_TargetChanged(object sender, EventArgs e)
		{
			LoadSensorName();
		}

		/// <summary>
		/// Each child of tblAdvancedContent is visible only while it is enabled. If none is
		/// enabled, the whole advanced block and its link are hidden. For example, pnlSmoothing is
		/// disabled when smoothing is unsupported.
		/// </summary>
		private void LoadShowAdvanced()
		{
			bool anyEnabled = false;
			foreach (Control ctrl in tblAdvancedContent.Controls)
			{
				if (ctrl.Enabled)
				{
					anyEnabled = true;
				}
				ctrl.Visible = ctrl.Enabled;
			}
			tblAdvanced.Visible = anyEnabled;
		}
		
		/// <summary>
		/// Sets the self-start box, then checks the protocol radio and rebinds the baud list for
		/// that protocol. If the stored baud is not a defined enum value, a default is selected
		/// instead.
		/// </summary>
		private void LoadSensorSerialType()
		{
			if (!sensor.SerialType.IsSupported )
			{
				return;
			}

			// This must come before checking a protocol radio. That check fires
			// RadComms_CheckedChanged, which rewrites SerialType using the box, so setting the box
			// first keeps the stored flag.
			chkCommsSelfStart.Checked = (sensor.SerialType.Target & Sensor.ESerialType.ArbitraryAddressCapable) != 0;

			if (BaseSerialType == ESerialType.CanOpen)	
			{
				EBaudRateCanbus baud = sensor.BaudRateCanbus.Target;
				if (!Enum.IsDefined(typeof(EBaudRateCanbus), baud))
				{
					baud = EBaudRateCanbus.Kbps125;
				}

				radCommsCanOpen.Checked = true;
				// A fresh BindingSource over the dictionary. The Key and Value members were set in
				// the Shown handler before this first runs.
				cmbBaud.DataSource = new BindingSource(baudsCanOpen, null);
				cmbBaud.SelectedValue = baud;
				return;
			}
            else if (BaseSerialType == ESerialType.J1939)
            {
                // The CAN bus target is read through the J1939 enum by number. An undefined value
                // falls back to 250 kbps.
                EBaudRateJ1939 baud = (EBaudRateJ1939)sensor.BaudRateCanbus.Target;
                if (!Enum.IsDefined(typeof(EBaudRateJ1939), baud))
                {
                    baud = EBaudRateJ1939.Kbps250;
                }

                radCommsJ1939.Checked = true;
                cmbBaud.DataSource = new BindingSource(baudsJ1939, null);
                cmbBaud.SelectedValue = baud;

                return;
            }

            // PeltaRen, Modbus and any other base type share the RS-485 list. An undefined value
            // falls back to Oqde.
            EBaudRateRs485 baud485 = sensor.BaudRateRs485.Target;
			if (!Enum.IsDefined(typeof(EBaudRateRs485), baud485))
			{
				baud485 = EBaudRateRs485.Oqde;
			}

			if (BaseSerialType == ESerialType.Modbus)
			{
				radCommsModbus.Checked = true;
			}
			else
			{
				radCommsPeltaRen.Checked = true;
			}

			cmbBaud.DataSource = new BindingSource(baudsRs485, null);
			cmbBaud.SelectedValue = baud485;
		}

		private void LoadSensorBaud()
		{
			// Selects the bit rate of the current protocol; the list itself is bound by
			// LoadSensorSerialType.
			if (BaseSerialType == ESerialType.CanOpen)
			{
				if (sensor.BaudRateCanbus.IsSupported)
				{
					cmbBaud.SelectedValue = sensor.BaudRateCanbus.Target;
				}
			}
			else if (BaseSerialType == ESerialType.J1939)
			{
				if (sensor.BaudRateCanbus.IsSupported)
				{
					// Cast by number to the J1939 enum, so that it matches the keys of the bound
					// list.
					cmbBaud.SelectedValue = (EBaudRateJ1939)sensor.BaudRateCanbus.Target;
				}
			}
			else if (sensor.BaudRateRs485.IsSupported)
			{
				cmbBaud.SelectedValue = sensor.BaudRateRs485.Target;
			}
		}

		/// <summary>
		/// Setting numId fires NumId_ValueChanged, which writes the same id back. An id with no
		/// matching radio unchecks them all.
		/// </summary>
		private void LoadSensorNodeId()
		{
			if (!sensor.NodeId.IsSupported)
			{
				return;
			}

			numId.Value = sensor.NodeId.Target;

			if (0 < sensor.NodeId.Target && sensor.NodeId.Target - 1 < radNodes.Length)
			{
				radNodes[sensor.NodeId.Target - 1].Checked = true;
			}
			else
			{
				foreach (RadioButton radio in radNodes)
				{
					radio.Checked = false;
				}
			}
		}

		private void LoadMinOilTemp()
        {
        }

		/// <summary>
		/// NumericUpDown throws if the value lies outside its Minimum and Maximum, so the sensor
		/// target must fall within the range set in InitializeComponent.
		/// </summary>
		private void LoadMaxOilTemp()
        {
			if (sensor.MaxOilTemp.IsSupported)
			{
				txtMaxOilTemp.Value = (decimal)sensor.MaxOilTemp.Target;
			}
		}

		private void LoadOilLifeDays()
        {
			if (sensor.OilLifeDays.IsSupported)
			{
				txtOilLifeDays.Value = (decimal)sensor.OilLifeDays.Target;
			}
        }

		/// <summary>
		/// An unsupported setting shows as unchecked, which also disables the two dependent fields.
		/// </summary>
		private void LoadOnboardAnalyticsEnabled()
        {
			if (sensor.OnboardAnalyticsEnabled.IsSupported)
				{
				chkOnboardAnalytics.Checked = sensor.OnboardAnalyticsEnabled.Target;
			}
			else
            {
				chkOnboardAnalytics.Checked = false;
			}

			ControlVisibilityOfAdvancedAnalytics();
		}

		/// <summary>
		/// The two fields sit inside tblSmoothing, not directly in tblAdvancedContent, so their
		/// Enabled state does not affect LoadShowAdvanced.
		/// </summary>
		private void ControlVisibilityOfAdvancedAnalytics()
        {
			txtMaxOilTemp.Enabled = chkOnboardAnalytics.Checked;
			txtOilLifeDays.Enabled = chkOnboardAnalytics.Checked;
		}


		/// <summary>
		/// The thresholds of 1.3 and 1.7 lie between the factors written by
		/// RadSmoothing_CheckedChanged, so a stored level reads back as the same radio. For
		/// example, with variance 3.0, a hysteresis of 4.8 is not below 3.9 but is below 5.1, which
		/// gives Mid.
		/// </summary>
		private void LoadSensorFilterHysteresis()
		{
			if (!sensor.FilterHysteresis.IsSupported || !sensor.PassVariance.IsSupported)
			{
				return;
			}

			if (sensor.FilterHysteresis.Target < float.Epsilon)
			{
				radSmoothingOff.Checked = true;
			}

			else if (sensor.FilterHysteresis.Target < sensor.PassVariance.Target * 1.30f)
			{
				radSmoothingLow.Checked = true;
			}
			else if (sensor.FilterHysteresis.Target < sensor.PassVariance.Target * 1.70f)
			{
				radSmoothingMid.Checked = true;
			}
			else
			{
				radSmoothingHigh.Checked = true;
			}
		}

		/// <summary>
		/// Unsupported names are left as they are. The Shown handler still copies the target into
		/// the box.
		/// </summary>
		private void LoadSensorName()
		{
			if (!sensor.SensorName.IsSupported)
			{
				return;
			}

			txtSensorName.Text = sensor.SensorName.Target;
		}

		/// <summary>
		/// Removes the ArbitraryAddressCapable bit. For example, CanOpen | ArbitraryAddressCapable
		/// reads as CanOpen.
		/// </summary>
		private ESerialType BaseSerialType
		{
			get { return sensor.SerialType.Target & ~Sensor.ESerialType.ArbitraryAddressCapable; }
		}

		/// <summary>
		/// The key is the value bound to the combo box, and the string is its display text.
		/// </summary>
		private static readonly Dictionary<EBaudRateRs485, string> baudsRs485 = new Dictionary<EBaudRateRs485, string>
		{
			[EBaudRateRs485.Oqde] =		"9.600  kbps",
			[EBaudRateRs485.Kbps19_2] =	"19.20  kbps",
			[EBaudRateRs485.Kbps38_4] =	"38.40  kbps",
			[EBaudRateRs485.Kbps57_6] =	"57.60  kbps",
			[EBaudRateRs485.Kbps115_2] =	"115.2  kbps",
		};

		private static readonly Dictionary<EBaudRateCanbus, string> baudsCanOpen = new Dictionary<EBaudRateCanbus, string>
		{
			[EBaudRateCanbus.Kbps20] =		"20.00  kbps",
			[EBaudRateCanbus.Kbps50] =		"50.00  kbps",
			[EBaudRateCanbus.Kbps125] =	"125.0  kbps",
			[EBaudRateCanbus.Kbps250] =	"250.0  kbps",
			[EBaudRateCanbus.Kbps500] =	"500.0  kbps",
			[EBaudRateCanbus.Kbps800] =	"800.0  kbps",
			[EBaudRateCanbus.Mbps1] =		"1.000  Mbps",
		};

		/// <summary>
		/// J1939 offers only two rates and reuses the CanOpen labels for them.
		/// </summary>
		private static readonly Dictionary<EBaudRateJ1939, string> baudsJ1939 = new Dictionary<EBaudRateJ1939, string>
		{
			[EBaudRateJ1939.Kbps250] = baudsCanOpen[EBaudRateCanbus.Kbps250],
			[EBaudRateJ1939.Kbps500] = baudsCanOpen[EBaudRateCanbus.Kbps500]
		};


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The sensor goes on to the next page, so the handlers attached when shown are
				// detached here.
				sensor.SerialType.TargetChanged -= SensorSerialType_TargetChanged;
				sensor.BaudRateRs485.TargetChanged -= SensorBaud_TargetChanged;
				sensor.BaudRateCanbus.TargetChanged -= SensorBaud_TargetChanged;
				sensor.NodeId.TargetChanged -= SensorNodeId_TargetChanged;
				sensor.MaxOilTemp.TargetChanged -= MaxOilTemp_TargetChanged;
				sensor.OilLifeDays.TargetChanged -= OilLifeDays_TargetChanged;
				sensor.OnboardAnalyticsEnabled.TargetChanged -= OnboardAnalytics_TargetChanged;
				sensor.FilterHysteresis.TargetChanged -= SensorFilterHysteresis_TargetChanged;
				sensor.PassVariance.TargetChanged -= SensorFilterHysteresis_TargetChanged;
				sensor.SensorName.TargetChanged -= SensorName_TargetChanged;
				components?.Dispose();
			}
			// Base disposal runs after the sensor handlers are gone.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the fixed controls and wires their UI events; the node radios are
		/// added afterwards by the constructor. The smoothing radios and analytics fields all live
		/// in tblSmoothing inside pnlSmoothing, so disabling that panel disables them all.
		/// PrevClicked is routed to Menu_HomeClicked.
		/// </summary>
		private void InitializeComponent()
		{
			tblLayout = new TableLayoutPanel();
			lblSensorName = new Label();
			txtSensorName = new TextBox();
			tblCustomComms = new TableLayoutPanel();
			tblSerialType = new TableLayoutPanel();
			radCommsJ1939 = new StyledRadioButton();
			chkCommsSelfStart = new CheckBox();
			radCommsPeltaRen = new StyledRadioButton();
			radCommsModbus = new StyledRadioButton();
			radCommsCanOpen = new StyledRadioButton();
			lblSerialType = new Label();
			pnlSerialConfig = new Panel();
			tblSerialConfig = new TableLayoutPanel();
			lblNodeId = new Label();
			cmbBaud = new ComboBox();
			lblBitRate = new Label();
			numId = new NumericUpDown();
			lblSerialConfig = new Label();
			lblMaxOilTemp = new Label();
			lblOilLifeDays = new Label();
			txtMaxOilTemp = new NumericUpDown();
			txtOilLifeDays = new NumericUpDown();
			tblDevice = new TableLayoutPanel();
			radDevCustom = new StyledRadioButton();
			lblSelectDevice = new Label();
			radDevOqde = new StyledRadioButton();
			radDevOqtg = new StyledRadioButton();
			deviceInfo = new DeviceInfo();
			tblSensorNodes = new TableLayoutPanel();
			lblSelectNode = new Label();
			pnlContent = new Panel();
			tblAdvanced = new TableLayoutPanel();
			tblAdvancedContent = new TableLayoutPanel();
			pnlSmoothing = new Panel();
			tblSmoothing = new TableLayoutPanel();
			lblSmoothing = new Label();
			radSmoothingHigh = new StyledRadioButton();
			radSmoothingOff = new StyledRadioButton();
			radSmoothingLow = new StyledRadioButton();
			radSmoothingMid = new StyledRadioButton();
			chkOnboardAnalytics = new CheckBox();
			lnkAdvanced = new LinkLabel();
			pnlSensorName = new Panel();
			tblSensorName = new TableLayoutPanel();
			imgSensorName = new PictureBox();
			pnlCustomComms = new Panel();
			lblCustomComms = new Label();
			pnlSelectNode = new Panel();
			pnlDeviceInfo = new Panel();
			pnlDevices = new Panel();
			menuBar = new MenuBar();
			tblCustomComms.SuspendLayout();
			tblSerialType.SuspendLayout();
			pnlSerialConfig.SuspendLayout();
			tblSerialConfig.SuspendLayout();
			((ISupportInitialize)numId).BeginInit();
			((ISupportInitialize)txtMaxOilTemp).BeginInit();
			((ISupportInitialize)txtOilLifeDays).BeginInit();
			tblDevice.SuspendLayout();
			tblSensorNodes.SuspendLayout();
			pnlContent.SuspendLayout();
			tblAdvanced.SuspendLayout();
			tblAdvancedContent.SuspendLayout();
			pnlSmoothing.SuspendLayout();
			tblSmoothing.SuspendLayout();
			pnlSensorName.SuspendLayout();
			tblSensorName.SuspendLayout();
			((ISupportInitialize)imgSensorName).BeginInit();
			pnlCustomComms.SuspendLayout();
			pnlSelectNode.SuspendLayout();
			pnlDeviceInfo.SuspendLayout();
			pnlDevices.SuspendLayout();
			SuspendLayout();
			//
			// pageCounter
			//
			pageCounter.Location = new Point(0, 730);
			pageCounter.Margin = new Padding(5);
			pageCounter.Size = new Size(1027, 18);
			pageCounter.TabIndex = 2;
			pageCounter.TotalPages = 10;
			//
			// tblLayout
			//
			tblLayout.AutoSize = true;
			tblLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblLayout.ColumnCount = 2;
			tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblLayout.Dock = DockStyle.Top;
			tblLayout.Location = new Point(0, 30);
			tblLayout.Name = "tblLayout";
			tblLayout.RowCount = 6;
			tblLayout.RowStyles.Add(new RowStyle());
			tblLayout.RowStyles.Add(new RowStyle());
			tblLayout.RowStyles.Add(new RowStyle());
			tblLayout.RowStyles.Add(new RowStyle());
			tblLayout.RowStyles.Add(new RowStyle());
			tblLayout.RowStyles.Add(new RowStyle());
			tblLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblLayout.Size = new Size(1027, 0);
			tblLayout.TabIndex = 1;
			//
			// lblSensorName
			//
			lblSensorName.AutoSize = true;
			tblSensorName.SetColumnSpan(lblSensorName, 2);
			lblSensorName.Location = new Point(3, 0);
			lblSensorName.Name = "lblSensorName";
			lblSensorName.Size = new Size(101, 16);
			lblSensorName.TabIndex = 0;
			lblSensorName.Text = "lblSensorName";
			lblSensorName.TextAlign = ContentAlignment.MiddleLeft;
			//
			// txtSensorName
			//
			txtSensorName.Dock = DockStyle.Fill;
			txtSensorName.Location = new Point(25, 19);
			txtSensorName.Name = "txtSensorName";
			txtSensorName.Size = new Size(991, 22);
			txtSensorName.TabIndex = 1;
			txtSensorName.Text = "txtSensorName";
			txtSensorName.SizeChanged += TxtSensorName_SizeChanged;
			txtSensorName.TextChanged += TxtSensorName_TextChanged;
			txtSensorName.Leave += TxtSensorName_Leave;
			//
			// tblCustomComms
			//
			tblCustomComms.AutoSize = true;
			tblCustomComms.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblCustomComms.ColumnCount = 2;
			tblCustomComms.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblCustomComms.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblCustomComms.Controls.Add(tblSerialType, 0, 0);
			tblCustomComms.Controls.Add(pnlSerialConfig, 1, 0);
			tblCustomComms.Dock = DockStyle.Top;
			tblCustomComms.Location = new Point(0, 16);
			tblCustomComms.Name = "tblCustomComms";
			tblCustomComms.RowCount = 1;
			tblCustomComms.RowStyles.Add(new RowStyle());
			tblCustomComms.Size = new Size(1019, 105);
			tblCustomComms.TabIndex = 1;
			//
			// tblSerialType
			//
			tblSerialType.AutoSize = true;
			tblSerialType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblSerialType.ColumnCount = 4;
			tblSerialType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblSerialType.ColumnStyles.Add(new ColumnStyle());
			tblSerialType.ColumnStyles.Add(new ColumnStyle());
			tblSerialType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblSerialType.Controls.Add(radCommsJ1939, 1, 3);
			tblSerialType.Controls.Add(chkCommsSelfStart, 2, 4);
			tblSerialType.Controls.Add(radCommsPeltaRen, 1, 1);
			tblSerialType.Controls.Add(radCommsModbus, 1, 2);
			tblSerialType.Controls.Add(radCommsCanOpen, 1, 4);
			tblSerialType.Controls.Add(lblSerialType, 1, 0);
			tblSerialType.Location = new Point(3, 3);
			tblSerialType.Name = "tblSerialType";
			tblSerialType.RowCount = 5;
			tblSerialType.RowStyles.Add(new RowStyle());
			tblSerialType.RowStyles.Add(new RowStyle());
			tblSerialType.RowStyles.Add(new RowStyle());
			tblSerialType.RowStyles.Add(new RowStyle());
			tblSerialType.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblSerialType.Size = new Size(301, 99);
			tblSerialType.TabIndex = 6;
			//
			// radCommsJ1939
			//
			radCommsJ1939.AutoSize = true;
			radCommsJ1939.Location = new Point(3, 60);
			radCommsJ1939.Margin = new Padding(3, 0, 3, 0);
			radCommsJ1939.Name = "radCommsJ1939";
			radCommsJ1939.Size = new Size(125, 19);
			radCommsJ1939.TabIndex = 6;
			radCommsJ1939.TabStop = true;
			radCommsJ1939.Text = "radCommsJ1939";
			radCommsJ1939.UseVisualStyleBackColor = false;
			radCommsJ1939.CheckedChanged += RadComms_CheckedChanged;
			radCommsJ1939.EnabledChanged += RadComms_EnabledChanged;
			//
			// chkCommsSelfStart
			//
			chkCommsSelfStart.AutoSize = true;
			chkCommsSelfStart.Checked = true;
			chkCommsSelfStart.CheckState = CheckState.Checked;
			chkCommsSelfStart.Dock = DockStyle.Fill;
			chkCommsSelfStart.Location = new Point(155, 79);
			chkCommsSelfStart.Margin = new Padding(3, 0, 3, 0);
			chkCommsSelfStart.Name = "chkCommsSelfStart";
			chkCommsSelfStart.Size = new Size(143, 20);
			chkCommsSelfStart.TabIndex = 4;
			chkCommsSelfStart.Text = "chkCommsSelfStart";
			chkCommsSelfStart.UseVisualStyleBackColor = false;
			chkCommsSelfStart.CheckedChanged += RadComms_CheckedChanged;
			//
			// radCommsPeltaRen
			//
			radCommsPeltaRen.AutoSize = true;
			radCommsPeltaRen.Location = new Point(3, 22);
			radCommsPeltaRen.Margin = new Padding(3, 0, 3, 0);
			radCommsPeltaRen.Name = "radCommsPeltaRen";
			radCommsPeltaRen.Size = new Size(143, 19);
			radCommsPeltaRen.TabIndex = 1;
			radCommsPeltaRen.TabStop = true;
			radCommsPeltaRen.Text = "radCommsPeltaRen";
			radCommsPeltaRen.UseVisualStyleBackColor = false;
			radCommsPeltaRen.CheckedChanged += RadComms_CheckedChanged;
			radCommsPeltaRen.EnabledChanged += RadComms_EnabledChanged;
			//
			// radCommsModbus
			//
			radCommsModbus.AutoSize = true;
			radCommsModbus.Location = new Point(3, 41);
			radCommsModbus.Margin = new Padding(3, 0, 3, 0);
			radCommsModbus.Name = "radCommsModbus";
			radCommsModbus.Size = new Size(136, 19);
			radCommsModbus.TabIndex = 3;
			radCommsModbus.TabStop = true;
			radCommsModbus.Text = "radCommsModbus";
			radCommsModbus.UseVisualStyleBackColor = false;
			radCommsModbus.CheckedChanged += RadComms_CheckedChanged;
			radCommsModbus.EnabledChanged += RadComms_EnabledChanged;
			//
			// radCommsCanOpen
			//
			radCommsCanOpen.AutoSize = true;
			radCommsCanOpen.Location = new Point(3, 79);
			radCommsCanOpen.Margin = new Padding(3, 0, 3, 0);
			radCommsCanOpen.Name = "radCommsCanOpen";
			radCommsCanOpen.Size = new Size(146, 19);
			radCommsCanOpen.TabIndex = 2;
			radCommsCanOpen.TabStop = true;
			radCommsCanOpen.Text = "radCommsCanOpen";
			radCommsCanOpen.UseVisualStyleBackColor = false;
			radCommsCanOpen.CheckedChanged += RadComms_CheckedChanged;
			radCommsCanOpen.EnabledChanged += RadComms_EnabledChanged;
			//
			// lblSerialType
			//
			lblSerialType.AutoSize = true;
			tblSerialType.SetColumnSpan(lblSerialType, 2);
			lblSerialType.Dock = DockStyle.Fill;
			lblSerialType.Location = new Point(3, 3);
			lblSerialType.Margin = new Padding(3);
			lblSerialType.Name = "lblSerialType";
			lblSerialType.Size = new Size(295, 16);
			lblSerialType.TabIndex = 5;
			lblSerialType.Text = "lblSerialType";
			lblSerialType.TextAlign = ContentAlignment.MiddleCenter;
			//
			// pnlSerialConfig
			//
			pnlSerialConfig.AutoSize = true;
			pnlSerialConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlSerialConfig.Controls.Add(tblSerialConfig);
			pnlSerialConfig.Location = new Point(512, 3);
			pnlSerialConfig.Name = "pnlSerialConfig";
			pnlSerialConfig.Size = new Size(197, 66);
			pnlSerialConfig.TabIndex = 3;
			//
			// tblSerialConfig
			//
			tblSerialConfig.AutoSize = true;
			tblSerialConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblSerialConfig.ColumnCount = 4;
			tblSerialConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblSerialConfig.ColumnStyles.Add(new ColumnStyle());
			tblSerialConfig.ColumnStyles.Add(new ColumnStyle());
			tblSerialConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tblSerialConfig.Controls.Add(lblNodeId, 1, 1);
			tblSerialConfig.Controls.Add(cmbBaud, 2, 2);
			tblSerialConfig.Controls.Add(lblBitRate, 1, 2);
			tblSerialConfig.Controls.Add(numId, 2, 1);
			tblSerialConfig.Controls.Add(lblSerialConfig, 1, 0);
			tblSerialConfig.Location = new Point(0, 0);
			tblSerialConfig.Name = "tblSerialConfig";
			tblSerialConfig.RowCount = 3;
			tblSerialConfig.RowStyles.Add(new RowStyle());
			tblSerialConfig.RowStyles.Add(new RowStyle());
			tblSerialConfig.RowStyles.Add(new RowStyle());
			tblSerialConfig.Size = new Size(194, 63);
			tblSerialConfig.TabIndex = 3;
			//
			// lblNodeId
			//
			lblNodeId.AutoSize = true;
			lblNodeId.Dock = DockStyle.Fill;
			lblNodeId.Location = new Point(3, 16);
			lblNodeId.Name = "lblNodeId";
			lblNodeId.Size = new Size(82, 24);
			lblNodeId.TabIndex = 0;
			lblNodeId.Text = "lblNodeId";
			lblNodeId.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cmbBaud
			//
			cmbBaud.Dock = DockStyle.Fill;
			cmbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbBaud.Location = new Point(91, 41);
			cmbBaud.Margin = new Padding(3, 1, 3, 1);
			cmbBaud.Name = "cmbBaud";
			cmbBaud.Size = new Size(100, 21);
			cmbBaud.TabIndex = 2;
			cmbBaud.SelectedValueChanged += CmbBaud_SelectedValueChanged;
			//
			// lblBitRate
			//
			lblBitRate.AutoSize = true;
			lblBitRate.Dock = DockStyle.Fill;
			lblBitRate.Location = new Point(3, 40);
			lblBitRate.Name = "lblBitRate";
			lblBitRate.Size = new Size(82, 23);
			lblBitRate.TabIndex = 0;
			lblBitRate.Text = "lblBaudRate";
			lblBitRate.TextAlign = ContentAlignment.MiddleLeft;
			//
			// numId
			//
			numId.AutoSize = true;
			numId.Dock = DockStyle.Fill;
			numId.Location = new Point(91, 17);
			numId.Margin = new Padding(3, 1, 3, 1);
			numId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			numId.Name = "numId";
			numId.Size = new Size(100, 22);
			numId.TabIndex = 1;
			numId.TextAlign = HorizontalAlignment.Right;
			numId.ValueChanged += NumId_ValueChanged;
			//
			// lblSerialConfig
			//
			lblSerialConfig.AutoSize = true;
			tblSerialConfig.SetColumnSpan(lblSerialConfig, 2);
			lblSerialConfig.Dock = DockStyle.Fill;
			lblSerialConfig.Location = new Point(3, 0);
			lblSerialConfig.Name = "lblSerialConfig";
			lblSerialConfig.Size = new Size(188, 16);
			lblSerialConfig.TabIndex = 0;
			lblSerialConfig.Text = "lblSerialConfig";
			lblSerialConfig.TextAlign = ContentAlignment.MiddleCenter;
			//
			// lblMaxOilTemp
			//
			lblMaxOilTemp.AutoSize = true;
			tblSmoothing.SetColumnSpan(lblMaxOilTemp, 2);
			lblMaxOilTemp.Dock = DockStyle.Fill;
			lblMaxOilTemp.Location = new Point(3, 78);
			lblMaxOilTemp.Margin = new Padding(3);
			lblMaxOilTemp.Name = "lblMaxOilTemp";
			lblMaxOilTemp.Size = new Size(500, 14);
			lblMaxOilTemp.TabIndex = 5;
			lblMaxOilTemp.Text = "lblMaxOilTemp";
			lblMaxOilTemp.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lblOilLifeDays
			//
			lblOilLifeDays.AutoSize = true;
			tblSmoothing.SetColumnSpan(lblOilLifeDays, 2);
			lblOilLifeDays.Dock = DockStyle.Fill;
			lblOilLifeDays.Location = new Point(3, 98);
			lblOilLifeDays.Margin = new Padding(3);
			lblOilLifeDays.Name = "lblOilLifeDays";
			lblOilLifeDays.Size = new Size(500, 14);
			lblOilLifeDays.TabIndex = 5;
			lblOilLifeDays.Text = "lblOilLifeDays";
			lblOilLifeDays.TextAlign = ContentAlignment.MiddleLeft;
			//
			// txtMaxOilTemp
			//
			txtMaxOilTemp.AutoSize = true;
			txtMaxOilTemp.Dock = DockStyle.Fill;
			txtMaxOilTemp.Location = new Point(509, 76);
			txtMaxOilTemp.Margin = new Padding(3, 1, 3, 1);
			txtMaxOilTemp.Maximum = new decimal(new int[] { 737757184, 3131, 0, 0 });
			txtMaxOilTemp.Minimum = new decimal(new int[] { 255, 0, 0, int.MinValue });
			txtMaxOilTemp.Name = "txtMaxOilTemp";
			txtMaxOilTemp.Size = new Size(247, 22);
			txtMaxOilTemp.TabIndex = 1;
			txtMaxOilTemp.TextAlign = HorizontalAlignment.Right;
			txtMaxOilTemp.ValueChanged += MaxOilTemp_ValueChanged;
			//
			// txtOilLifeDays
			//
			txtOilLifeDays.AutoSize = true;
			txtOilLifeDays.Dock = DockStyle.Fill;
			txtOilLifeDays.Location = new Point(509, 96);
			txtOilLifeDays.Margin = new Padding(3, 1, 3, 1);
			txtOilLifeDays.Maximum = new decimal(new int[] { 737757184, 3131, 0, 0 });
			txtOilLifeDays.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
			txtOilLifeDays.Name = "txtOilLifeDays";
			txtOilLifeDays.Size = new Size(247, 22);
			txtOilLifeDays.TabIndex = 1;
			txtOilLifeDays.TextAlign = HorizontalAlignment.Right;
			txtOilLifeDays.ValueChanged += OilLifeDays_ValueChanged;
			//
			// tblDevice
			//
			tblDevice.AutoSize = true;
			tblDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblDevice.ColumnCount = 1;
			tblDevice.ColumnStyles.Add(new ColumnStyle());
			tblDevice.Controls.Add(radDevCustom, 0, 4);
			tblDevice.Controls.Add(lblSelectDevice, 0, 0);
			tblDevice.Controls.Add(radDevOqde, 0, 1);
			tblDevice.Controls.Add(radDevOqtg, 0, 3);
			tblDevice.Location = new Point(0, 0);
			tblDevice.Name = "tblDevice";
			tblDevice.Padding = new Padding(0, 0, 0, 5);
			tblDevice.RowCount = 5;
			tblDevice.RowStyles.Add(new RowStyle());
			tblDevice.RowStyles.Add(new RowStyle());
			tblDevice.RowStyles.Add(new RowStyle());
			tblDevice.RowStyles.Add(new RowStyle());
			tblDevice.RowStyles.Add(new RowStyle());
			tblDevice.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblDevice.Size = new Size(118, 78);
			tblDevice.TabIndex = 0;
			tblDevice.TabStop = true;
			//
			// radDevCustom
			//
			radDevCustom.AutoSize = true;
			radDevCustom.Dock = DockStyle.Left;
			radDevCustom.Location = new Point(3, 54);
			radDevCustom.Margin = new Padding(3, 0, 3, 0);
			radDevCustom.Name = "radDevCustom";
			radDevCustom.Size = new Size(112, 19);
			radDevCustom.TabIndex = 4;
			radDevCustom.TabStop = true;
			radDevCustom.Text = "radDevCustom";
			radDevCustom.UseVisualStyleBackColor = true;
			radDevCustom.CheckedChanged += RadDevice_CheckedChanged;
			//
			// lblSelectDevice
			//
			lblSelectDevice.AutoSize = true;
			lblSelectDevice.Dock = DockStyle.Fill;
			lblSelectDevice.Location = new Point(3, 0);
			lblSelectDevice.Name = "lblSelectDevice";
			lblSelectDevice.Size = new Size(112, 16);
			lblSelectDevice.TabIndex = 0;
			lblSelectDevice.Text = "lblSelectDevice";
			//
			// radDevOqde
			//
			radDevOqde.AutoSize = true;
			radDevOqde.Dock = DockStyle.Left;
			radDevOqde.Location = new Point(3, 16);
			radDevOqde.Margin = new Padding(3, 0, 3, 0);
			radDevOqde.Name = "radDevOqde";
			radDevOqde.Size = new Size(99, 19);
			radDevOqde.TabIndex = 1;
			radDevOqde.TabStop = true;
			radDevOqde.Text = "radDevOqde";
			radDevOqde.UseVisualStyleBackColor = true;
			radDevOqde.CheckedChanged += RadDevice_CheckedChanged;
			//
			// radDevOqtg
			//
			radDevOqtg.AutoSize = true;
			radDevOqtg.Dock = DockStyle.Left;
			radDevOqtg.Location = new Point(3, 35);
			radDevOqtg.Margin = new Padding(3, 0, 3, 0);
			radDevOqtg.Name = "radDevOqtg";
			radDevOqtg.Size = new Size(95, 19);
			radDevOqtg.TabIndex = 3;
			radDevOqtg.TabStop = true;
			radDevOqtg.Text = "radDevOqtg";
			radDevOqtg.UseVisualStyleBackColor = true;
			radDevOqtg.CheckedChanged += RadDevice_CheckedChanged;
			//
			// deviceInfo
			//
			deviceInfo.AutoSize = true;
			deviceInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			deviceInfo.Dock = DockStyle.Right;
			deviceInfo.Location = new Point(884, 0);
			deviceInfo.Margin = new Padding(4);
			deviceInfo.Name = "deviceInfo";
			deviceInfo.Size = new Size(137, 83);
			deviceInfo.TabIndex = 1;
			deviceInfo.TabStop = false;
			//
			// tblSensorNodes
			//
			tblSensorNodes.AutoSize = true;
			tblSensorNodes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblSensorNodes.ColumnCount = 1;
			tblSensorNodes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tblSensorNodes.Controls.Add(lblSelectNode, 0, 0);
			tblSensorNodes.Dock = DockStyle.Fill;
			tblSensorNodes.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
			tblSensorNodes.Location = new Point(0, 0);
			tblSensorNodes.Margin = new Padding(3, 10, 3, 3);
			tblSensorNodes.Name = "tblSensorNodes";
			tblSensorNodes.RowCount = 1;
			tblSensorNodes.RowStyles.Add(new RowStyle());
			tblSensorNodes.Size = new Size(1019, 16);
			tblSensorNodes.TabIndex = 1;
			//
			// lblSelectNode
			//
			lblSelectNode.AutoSize = true;
			lblSelectNode.Dock = DockStyle.Fill;
			lblSelectNode.Location = new Point(3, 0);
			lblSelectNode.Name = "lblSelectNode";
			lblSelectNode.Size = new Size(1013, 16);
			lblSelectNode.TabIndex = 0;
			lblSelectNode.Text = "lblSelectNode";
			//
			// pnlContent
			//
			pnlContent.AutoScroll = true;
			pnlContent.Controls.Add(tblAdvanced);
			pnlContent.Controls.Add(pnlSensorName);
			pnlContent.Controls.Add(pnlCustomComms);
			pnlContent.Controls.Add(pnlSelectNode);
			pnlContent.Controls.Add(pnlDeviceInfo);
			pnlContent.Dock = DockStyle.Fill;
			pnlContent.Location = new Point(0, 30);
			pnlContent.Name = "pnlContent";
			pnlContent.Padding = new Padding(3);
			pnlContent.Size = new Size(1027, 718);
			pnlContent.TabIndex = 1;
			pnlContent.TabStop = true;
			pnlContent.ControlAdded += PnlContent_ControlAdded;
			//
			// tblAdvanced
			//
			tblAdvanced.AutoSize = true;
			tblAdvanced.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblAdvanced.ColumnCount = 1;
			tblAdvanced.ColumnStyles.Add(new ColumnStyle());
			tblAdvanced.Controls.Add(tblAdvancedContent, 0, 1);
			tblAdvanced.Controls.Add(lnkAdvanced, 0, 0);
			tblAdvanced.Dock = DockStyle.Top;
			tblAdvanced.Location = new Point(3, 397);
			tblAdvanced.Name = "tblAdvanced";
			tblAdvanced.RowCount = 2;
			tblAdvanced.RowStyles.Add(new RowStyle());
			tblAdvanced.RowStyles.Add(new RowStyle());
			tblAdvanced.Size = new Size(1021, 139);
			tblAdvanced.TabIndex = 12;
			//
			// tblAdvancedContent
			//
			tblAdvancedContent.AutoSize = true;
			tblAdvancedContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblAdvancedContent.ColumnCount = 1;
			tblAdvancedContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tblAdvancedContent.Controls.Add(pnlSmoothing, 0, 0);
			tblAdvancedContent.Dock = DockStyle.Top;
			tblAdvancedContent.Location = new Point(0, 16);
			tblAdvancedContent.Margin = new Padding(0);
			tblAdvancedContent.Name = "tblAdvancedContent";
			tblAdvancedContent.RowCount = 1;
			tblAdvancedContent.RowStyles.Add(new RowStyle());
			tblAdvancedContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 123F));
			tblAdvancedContent.Size = new Size(1021, 123);
			tblAdvancedContent.TabIndex = 4;
			tblAdvancedContent.Visible = false;
			//
			// pnlSmoothing
			//
			pnlSmoothing.AutoSize = true;
			pnlSmoothing.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlSmoothing.BackColor = Color.FromArgb(224, 224, 224);
			pnlSmoothing.BorderStyle = BorderStyle.FixedSingle;
			pnlSmoothing.Controls.Add(tblSmoothing);
			pnlSmoothing.Dock = DockStyle.Fill;
			pnlSmoothing.Location = new Point(3, 3);
			pnlSmoothing.Name = "pnlSmoothing";
			pnlSmoothing.Size = new Size(1015, 117);
			pnlSmoothing.TabIndex = 0;
			//
			// tblSmoothing
			//
			tblSmoothing.AutoSize = true;
			tblSmoothing.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblSmoothing.ColumnCount = 4;
			tblSmoothing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tblSmoothing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tblSmoothing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tblSmoothing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tblSmoothing.Controls.Add(lblSmoothing, 0, 0);
			tblSmoothing.Controls.Add(radSmoothingHigh, 3, 1);
			tblSmoothing.Controls.Add(radSmoothingOff, 0, 1);
			tblSmoothing.Controls.Add(radSmoothingLow, 1, 1);
			tblSmoothing.Controls.Add(radSmoothingMid, 2, 1);
			tblSmoothing.Controls.Add(lblMaxOilTemp, 0, 4);
			tblSmoothing.Controls.Add(txtMaxOilTemp, 1, 4);
			tblSmoothing.Controls.Add(lblOilLifeDays, 0, 5);
			tblSmoothing.Controls.Add(txtOilLifeDays, 1, 5);
			tblSmoothing.Controls.Add(chkOnboardAnalytics, 0, 3);
			tblSmoothing.Dock = DockStyle.Fill;
			tblSmoothing.Location = new Point(0, 0);
			tblSmoothing.Name = "tblSmoothing";
			tblSmoothing.RowCount = 6;
			tblSmoothing.RowStyles.Add(new RowStyle());
			tblSmoothing.RowStyles.Add(new RowStyle());
			tblSmoothing.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblSmoothing.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblSmoothing.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblSmoothing.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tblSmoothing.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
			tblSmoothing.Size = new Size(1013, 115);
			tblSmoothing.TabIndex = 0;
			//
			// lblSmoothing
			//
			lblSmoothing.AutoSize = true;
			tblSmoothing.SetColumnSpan(lblSmoothing, 4);
			lblSmoothing.Dock = DockStyle.Fill;
			lblSmoothing.Location = new Point(3, 0);
			lblSmoothing.Name = "lblSmoothing";
			lblSmoothing.Size = new Size(1007, 16);
			lblSmoothing.TabIndex = 0;
			lblSmoothing.Text = "lblSmoothing";
			//
			// radSmoothingHigh
			//
			radSmoothingHigh.AutoSize = true;
			radSmoothingHigh.Location = new Point(762, 16);
			radSmoothingHigh.Margin = new Padding(3, 0, 3, 0);
			radSmoothingHigh.Name = "radSmoothingHigh";
			radSmoothingHigh.Size = new Size(134, 19);
			radSmoothingHigh.TabIndex = 1;
			radSmoothingHigh.TabStop = true;
			radSmoothingHigh.Text = "radSmoothingHigh";
			radSmoothingHigh.UseVisualStyleBackColor = true;
			radSmoothingHigh.CheckedChanged += RadSmoothing_CheckedChanged;
			//
			// radSmoothingOff
			//
			radSmoothingOff.AutoSize = true;
			radSmoothingOff.Location = new Point(3, 16);
			radSmoothingOff.Margin = new Padding(3, 0, 3, 0);
			radSmoothingOff.Name = "radSmoothingOff";
			radSmoothingOff.Size = new Size(124, 19);
			radSmoothingOff.TabIndex = 2;
			radSmoothingOff.TabStop = true;
			radSmoothingOff.Text = "radSmoothingOff";
			radSmoothingOff.UseVisualStyleBackColor = true;
			radSmoothingOff.CheckedChanged += RadSmoothing_CheckedChanged;
			//
			// radSmoothingLow
			//
			radSmoothingLow.AutoSize = true;
			radSmoothingLow.Location = new Point(256, 16);
			radSmoothingLow.Margin = new Padding(3, 0, 3, 0);
			radSmoothingLow.Name = "radSmoothingLow";
			radSmoothingLow.Size = new Size(131, 19);
			radSmoothingLow.TabIndex = 3;
			radSmoothingLow.TabStop = true;
			radSmoothingLow.Text = "radSmoothingLow";
			radSmoothingLow.UseVisualStyleBackColor = true;
			radSmoothingLow.CheckedChanged += RadSmoothing_CheckedChanged;
			//
			// radSmoothingMid
			//
			radSmoothingMid.AutoSize = true;
			radSmoothingMid.Location = new Point(509, 16);
			radSmoothingMid.Margin = new Padding(3, 0, 3, 0);
			radSmoothingMid.Name = "radSmoothingMid";
			radSmoothingMid.Size = new Size(128, 19);
			radSmoothingMid.TabIndex = 3;
			radSmoothingMid.TabStop = true;
			radSmoothingMid.Text = "radSmoothingMid";
			radSmoothingMid.UseVisualStyleBackColor = true;
			radSmoothingMid.CheckedChanged += RadSmoothing_CheckedChanged;
			//
			// chkOnboardAnalytics
			//
			chkOnboardAnalytics.AutoSize = true;
			chkOnboardAnalytics.Location = new Point(2, 57);
			chkOnboardAnalytics.Margin = new Padding(2);
			chkOnboardAnalytics.Name = "chkOnboardAnalytics";
			chkOnboardAnalytics.Size = new Size(92, 16);
			chkOnboardAnalytics.TabIndex = 6;
			chkOnboardAnalytics.Text = "checkBox1";
			chkOnboardAnalytics.UseVisualStyleBackColor = true;
			chkOnboardAnalytics.CheckedChanged += chkOnboardAnalytics_CheckedChanged;
			//
			// lnkAdvanced
			//
			lnkAdvanced.AutoSize = true;
			lnkAdvanced.Dock = DockStyle.Fill;
			lnkAdvanced.Location = new Point(3, 0);
			lnkAdvanced.Name = "lnkAdvanced";
			lnkAdvanced.Size = new Size(1015, 16);
			lnkAdvanced.TabIndex = 0;
			lnkAdvanced.TabStop = true;
			lnkAdvanced.Text = "lnkAdvanced";
			lnkAdvanced.TextAlign = ContentAlignment.MiddleCenter;
			lnkAdvanced.LinkClicked += LnkAdvanced_LinkClicked;
			//
			// pnlSensorName
			//
			pnlSensorName.AutoSize = true;
			pnlSensorName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlSensorName.BackColor = Color.FromArgb(224, 224, 224);
			pnlSensorName.BorderStyle = BorderStyle.FixedSingle;
			pnlSensorName.Controls.Add(tblSensorName);
			pnlSensorName.Dock = DockStyle.Top;
			pnlSensorName.Location = new Point(3, 227);
			pnlSensorName.Name = "pnlSensorName";
			pnlSensorName.Size = new Size(1021, 170);
			pnlSensorName.TabIndex = 5;
			pnlSensorName.Visible = false;
			//
			// tblSensorName
			//
			tblSensorName.AutoSize = true;
			tblSensorName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblSensorName.ColumnCount = 2;
			tblSensorName.ColumnStyles.Add(new ColumnStyle());
			tblSensorName.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tblSensorName.Controls.Add(lblSensorName, 0, 0);
			tblSensorName.Controls.Add(txtSensorName, 1, 1);
			tblSensorName.Controls.Add(imgSensorName, 0, 1);
			tblSensorName.Dock = DockStyle.Fill;
			tblSensorName.Location = new Point(0, 0);
			tblSensorName.Name = "tblSensorName";
			tblSensorName.RowCount = 2;
			tblSensorName.RowStyles.Add(new RowStyle());
			tblSensorName.RowStyles.Add(new RowStyle());
			tblSensorName.Size = new Size(1019, 168);
			tblSensorName.TabIndex = 3;
			//
			// imgSensorName
			//
			imgSensorName.Dock = DockStyle.Fill;
			imgSensorName.Image = Branding.Pencil;
			imgSensorName.Location = new Point(1, 17);
			imgSensorName.Margin = new Padding(1);
			imgSensorName.Name = "imgSensorName";
			imgSensorName.Size = new Size(20, 150);
			imgSensorName.SizeMode = PictureBoxSizeMode.Zoom;
			imgSensorName.TabIndex = 2;
			imgSensorName.TabStop = false;
			//
			// pnlCustomComms
			//
			pnlCustomComms.AutoSize = true;
			pnlCustomComms.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlCustomComms.BackColor = Color.FromArgb(224, 224, 224);
			pnlCustomComms.BorderStyle = BorderStyle.FixedSingle;
			pnlCustomComms.Controls.Add(tblCustomComms);
			pnlCustomComms.Controls.Add(lblCustomComms);
			pnlCustomComms.Dock = DockStyle.Top;
			pnlCustomComms.Location = new Point(3, 104);
			pnlCustomComms.Name = "pnlCustomComms";
			pnlCustomComms.Size = new Size(1021, 123);
			pnlCustomComms.TabIndex = 2;
			pnlCustomComms.Visible = false;
			//
			// lblCustomComms
			//
			lblCustomComms.AutoSize = true;
			lblCustomComms.Dock = DockStyle.Top;
			lblCustomComms.Location = new Point(0, 0);
			lblCustomComms.Margin = new Padding(3);
			lblCustomComms.Name = "lblCustomComms";
			lblCustomComms.Size = new Size(112, 16);
			lblCustomComms.TabIndex = 2;
			lblCustomComms.Text = "lblCustomComms";
			//
			// pnlSelectNode
			//
			pnlSelectNode.AutoSize = true;
			pnlSelectNode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlSelectNode.BackColor = Color.FromArgb(224, 224, 224);
			pnlSelectNode.BorderStyle = BorderStyle.FixedSingle;
			pnlSelectNode.Controls.Add(tblSensorNodes);
			pnlSelectNode.Dock = DockStyle.Top;
			pnlSelectNode.Location = new Point(3, 86);
			pnlSelectNode.Name = "pnlSelectNode";
			pnlSelectNode.Size = new Size(1021, 18);
			pnlSelectNode.TabIndex = 10;
			pnlSelectNode.Visible = false;
			//
			// pnlDeviceInfo
			//
			pnlDeviceInfo.AutoSize = true;
			pnlDeviceInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlDeviceInfo.Controls.Add(pnlDevices);
			pnlDeviceInfo.Controls.Add(deviceInfo);
			pnlDeviceInfo.Dock = DockStyle.Top;
			pnlDeviceInfo.Location = new Point(3, 3);
			pnlDeviceInfo.Name = "pnlDeviceInfo";
			pnlDeviceInfo.Size = new Size(1021, 83);
			pnlDeviceInfo.TabIndex = 0;
			//
			// pnlDevices
			//
			pnlDevices.AutoSize = true;
			pnlDevices.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pnlDevices.BackColor = Color.FromArgb(224, 224, 224);
			pnlDevices.BorderStyle = BorderStyle.FixedSingle;
			pnlDevices.Controls.Add(tblDevice);
			pnlDevices.Dock = DockStyle.Top;
			pnlDevices.Location = new Point(0, 0);
			pnlDevices.Name = "pnlDevices";
			pnlDevices.Size = new Size(884, 83);
			pnlDevices.TabIndex = 0;
			//
			// menuBar
			//
			menuBar.BorderStyle = BorderStyle.FixedSingle;
			menuBar.BtnHomeEnabled = true;
			menuBar.BtnNextEnabled = true;
			menuBar.BtnPrevEnabled = true;
			menuBar.Dock = DockStyle.Top;
			menuBar.ForeColor = Color.White;
			menuBar.Image = null;
			menuBar.Location = new Point(0, 0);
			menuBar.Name = "menuBar";
			menuBar.ShowHome = true;
			menuBar.ShowNavigation = true;
			menuBar.Size = new Size(1027, 30);
			menuBar.TabIndex = 0;
			menuBar.HomeClicked += Menu_HomeClicked;
			menuBar.PrevClicked += Menu_HomeClicked;
			menuBar.NextClicked += Menu_NextClicked;
			//
			// WizSensorInterface
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ClientSize = new Size(1027, 748);
			Controls.Add(pnlContent);
			Controls.Add(tblLayout);
			Controls.Add(menuBar);
			Margin = new Padding(0);
			Name = "WizSensorInterface";
			ShowPageCounter = true;
			TotalPages = 10;
			Shown += WizSensorInterface_Shown;
			Controls.SetChildIndex(menuBar, 0);
			Controls.SetChildIndex(tblLayout, 0);
			Controls.SetChildIndex(pnlContent, 0);
			Controls.SetChildIndex(pageCounter, 0);
			tblCustomComms.ResumeLayout(false);
			tblCustomComms.PerformLayout();
			tblSerialType.ResumeLayout(false);
			tblSerialType.PerformLayout();
			pnlSerialConfig.ResumeLayout(false);
			pnlSerialConfig.PerformLayout();
			tblSerialConfig.ResumeLayout(false);
			tblSerialConfig.PerformLayout();
			((ISupportInitialize)numId).EndInit();
			((ISupportInitialize)txtMaxOilTemp).EndInit();
			((ISupportInitialize)txtOilLifeDays).EndInit();
			tblDevice.ResumeLayout(false);
			tblDevice.PerformLayout();
			tblSensorNodes.ResumeLayout(false);
			tblSensorNodes.PerformLayout();
			pnlContent.ResumeLayout(false);
			pnlContent.PerformLayout();
			tblAdvanced.ResumeLayout(false);
			tblAdvanced.PerformLayout();
			tblAdvancedContent.ResumeLayout(false);
			tblAdvancedContent.PerformLayout();
			pnlSmoothing.ResumeLayout(false);
			pnlSmoothing.PerformLayout();
			tblSmoothing.ResumeLayout(false);
			tblSmoothing.PerformLayout();
			pnlSensorName.ResumeLayout(false);
			pnlSensorName.PerformLayout();
			tblSensorName.ResumeLayout(false);
			tblSensorName.PerformLayout();
			((ISupportInitialize)imgSensorName).EndInit();
			pnlCustomComms.ResumeLayout(false);
			pnlCustomComms.PerformLayout();
			pnlSelectNode.ResumeLayout(false);
			pnlSelectNode.PerformLayout();
			pnlDeviceInfo.ResumeLayout(false);
			pnlDeviceInfo.PerformLayout();
			pnlDevices.ResumeLayout(false);
			pnlDevices.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
