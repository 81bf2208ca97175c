// Stand-in for the ds30 Loader engine's device database, settings and events (used by FirmwareUpdateForm).
using System;
using System.Collections.Generic;

namespace ds30Loader
{
	public class clsds30Device
	{
		public string name;
		// Flash size and erase/write page in bytes, the first configuration byte and how many there are.
		internal int flashSize, pageSize, configStart, configSize;
	}

	public class ChipFamily
	{
		private readonly SortedList<string, clsds30Device> devices = new SortedList<string, clsds30Device>();

		internal ChipFamily(params clsds30Device[] devices)
		{
			foreach (clsds30Device device in devices)
				this.devices.Add(device.name, device);
		}

		public SortedList<string, clsds30Device> DevicesGet() => devices;
	}

	/// <summary>The devices the loader can write, built in: the sensors carry a PIC18F26K80.</summary>
	public static class clsds30DeviceDb
	{
		private static readonly SortedList<string, ChipFamily> families = new SortedList<string, ChipFamily>
		{
			{ "PIC18F", new ChipFamily(new clsds30Device { name = "PIC18F26K80", flashSize = 0x10000, pageSize = 64, configStart = 0x300000, configSize = 14 }) },
		};

		public static object[] DeviceFamiliesGetNameList()
		{
			var names = new object[families.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = families.Keys[i];
			return names;
		}

		public static ChipFamily DeviceFamilyGet(string name) => families.TryGetValue(name, out ChipFamily family) ? family : null;

		public static clsds30Device DeviceGet(string name)
		{
			foreach (ChipFamily family in families.Values)
				if (family.DevicesGet().TryGetValue(name, out clsds30Device device))
					return device;
			return null;
		}
	}

	public class clsds30ParseSettings
	{
		public clsds30Device device;
		public bool addChecksum, allowBlOverwrite, dontWriteEmptyPages, noGotoBl, noGotoUserApp, writeConfigs;
		// Bootloader placement (pages from the end of flash) and size, in pages.
		public int blPlacementP, blSizeP;
	}

	public class clsds30Settings
	{
		public string portName;
		public int baudRate;
		public bool writeFlash;
	}

	public class clsds30EventArgs : EventArgs
	{
		public enum StatusType { VERIFIED, FAILED, PROGRESS, STARTED, SUCCEEDED, BL_MTD_CHANGED, AUTODETECT_IN_PROGRESS, AUTODETECT_FINISHED, AUTODETECT_FAILED }
		public enum OperationType { WRITE, PARSE }

		public StatusType status;
		public OperationType operation;
		public object data1, data2, data3;
		public string message;
		public int tabLevel;
	}

	public static class clsds30Events
	{
		public delegate void ds30EventDelegate(object obj, clsds30EventArgs e);

		public static event ds30EventDelegate ds30Event;

		internal static void Raise(object sender, clsds30EventArgs.OperationType operation, clsds30EventArgs.StatusType status, string message, int tabLevel, object data1 = null, object data2 = null, object data3 = null)
		{
			ds30Event?.Invoke(sender, new clsds30EventArgs { operation = operation, status = status, message = message, tabLevel = tabLevel, data1 = data1, data2 = data2, data3 = data3 });
		}
	}
}
