/*
 * Shows a device's serial number, firmware version and a picture chosen by the device's type, and
 * keeps them current. Assigning Device moves the value-change subscriptions from the old device to
 * the new one, refreshes the labels and then raises DeviceChanged. Each refresh ends by
 * re-applying the bounds, so under AutoSize the control takes its preferred size, which includes
 * room for the picture.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Serial.Devices;
using Sensor = Serial.Devices.Sensor;

namespace Ralnelix
{
	public partial class DeviceInfo : UserControl
	{
		IDevice device;
		const string unknownValue = "?";

		[DefaultValue(null)]
		[Category("Information")]
		public IDevice Device
		{
			get { return device; }
			set
			{
				IDevice oldValue = Device;

				device = value;

				// Work runs only when the value differs by Equals, so assigning the same device
				// again does not attach the handlers a second time.
				if (!Equals(oldValue, Device))
					OnDeviceChanged(oldValue);
			}
		}

		public event EventHandler DeviceChanged;

		public DeviceInfo()
		{
			InitializeComponent();

			lblSerialNumber.Text = Properties.Resources.StrSerialNumber;
			lblFwVersion.Text = Properties.Resources.StrFwVersion;
			olblSerialNumber.Text = unknownValue;
			olblFwVersion.Text = unknownValue;

			// this must be the only way to get tooltips on non-controls
			// (this is why we have lbl & olbl in the first place)
			// ReSharper disable LocalizableElement
			tip.SetToolTip(lblSerialNumber, Properties.Resources.StrTipSerialNumber);
			tip.SetToolTip(olblSerialNumber, Properties.Resources.StrTipSerialNumber);
			tip.SetToolTip(lblFwVersion, Properties.Resources.StrTipFwVersion);
			tip.SetToolTip(olblFwVersion, Properties.Resources.StrTipFwVersion);
            // ReSharper restore LocalizableElement
        }

		/// <summary>
		/// Passing BoundsSpecified.Size goes through the SetBoundsCore override, which swaps in the
		/// preferred size; without AutoSize nothing changes.
		/// </summary>
		protected virtual void ResizeForAutoSize()
		{
			if (AutoSize)
				SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Size);
		}

		[SuppressMessage("ReSharper", "PossibleLossOfFraction")]
		public override Size GetPreferredSize(Size proposedSize)
		{
			// proposedSize is not used: the table's preferred size at MinimumSize is the base, and
			// the picture's height is added below it.
			Size result = tblLayout.GetPreferredSize(MinimumSize);

			if (Device != null && imgDevice.Image != null)
			{
				double aspectRatio = (double)imgDevice.Image.Width / imgDevice.Image.Height;
				// The ratio is clamped to at least 2, so the picture is never taller than half the
				// width. A 300x100 image (ratio 3) on a 200-wide table adds ceil(66.7)=67, while a
				// square image counts as ratio 2 and adds 100.
				if (aspectRatio < 2) aspectRatio = 2;
				result.Height += (int)Math.Ceiling(result.Width / aspectRatio);
			}

			return result;
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Only calls that set the size are overridden; moves that leave the size alone keep
			// the given values.
			if (AutoSize && (specified & BoundsSpecified.Size) != 0)
			{
				Size preferredSize = GetPreferredSize(Size.Empty);
				width = preferredSize.Width;
				height = preferredSize.Height;
			}

			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected virtual void OnDeviceChanged(IDevice oldValue)
		{
			// Handlers come off the previous device first, so it no longer refreshes this control
			// once it has been replaced.
			if (oldValue != null)
			{
				oldValue.SerialNumber.ActualChanged -= Device_ValuesChanged;
				oldValue.FwVersion.ActualChanged -= Device_ValuesChanged;
            }

			if (Device != null)
			{
				Device.SerialNumber.ActualChanged += Device_ValuesChanged;
				Device.FwVersion.ActualChanged += Device_ValuesChanged;
            }

			// The labels are refreshed before DeviceChanged fires, so subscribers already see the
			// new values.
			UpdateInfo();
			DeviceChanged?.Invoke(this, EventArgs.Empty);
		}

		void UpdateInfo()
		{
            // With no device, both values show the placeholder and the picture is hidden.
            if (Device == null)
			{
				olblSerialNumber.Text = unknownValue;
				olblFwVersion.Text = unknownValue;
				imgDevice.Visible = false;
			}
			else
			{
				olblSerialNumber.Text = string.Format(Properties.Resources.StrSerialNumberFormat, Device.SerialNumber.Actual);
				olblFwVersion.Text = Device.FwVersion.Actual.ToString(2);

                switch (Device)
				{
                    case Sensor sensor:
                        // For sensors, a firmware major version below 4 picks one picture and
                        // anything higher picks the other.
                        imgDevice.Image = sensor.FwVersion.Actual.Major < 4 ? Properties.Resources.ImgOqsx : Branding.ImgOqsx2;
                        imgDevice.Visible = true;
                        break;
                    case IDisplay _:
                        imgDevice.Image = Branding.ImgOqde;
                        imgDevice.Visible = true;
                        break;
                    // Any device that is neither a sensor nor a display shows no picture.
                    default:
						imgDevice.Visible = false;
						break;
				}
			}

			// Text and picture may have changed size, so the AutoSize layout is recomputed on
			// every refresh.
			ResizeForAutoSize();
		}

		/// <summary>
		/// A change to either the serial number or the firmware version triggers a full refresh.
		/// </summary>
		void Device_ValuesChanged(object sender, EventArgs e)
		{
			UpdateInfo();
		}
	}
}
