/*
 * Holds a log file's type and header parameters for the reader and writer. The constructor refuses
 * any type that is not a named member or is Unknown, and copies the parameters into a sorted
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace Ralnelix
{
	public class LogFileInfo
	{
		public enum EFileType : int
		{
			Unknown = 0,
			LogOqdx = 0x00000001,
			LogOqde = 0x00000002,
			LogOqsx = 0x00000005,
			LogProduction = 0x00000010,
		}

		public enum EParams : uint
		{
			FileDate = 0x00000000,
			DeviceSerial = 0x00000100,
			DeviceType = 0x00000101,
			DeviceName = 0x00000102,
			Sensor_EndOfOilLife = 0x00000200,
		}

		public EFileType FileType { get; }

		public IReadOnlyDictionary<EParams, IEnumerable<string>> Parameters { get; }

		public LogFileInfo(EFileType FileType, IDictionary<EParams, IEnumerable<string>> Parameters)
		{
			// A cast such as (EFileType)3 compiles but fails IsDefined here, so a header with an
			// unlisted type is refused.
			if (!Enum.IsDefined(typeof(EFileType), FileType) || FileType == EFileType.Unknown)
				throw new NotSupportedException($"'{FileType}' is not a recognised file type");

			this.FileType = FileType;
			// The sorted copy enumerates in EParams value order, which fixes the order of header
			// lines on write; null becomes an empty set.
			this.Parameters = Parameters == null ? new SortedDictionary<EParams, IEnumerable<string>>() : new SortedDictionary<EParams, IEnumerable<string>>(Parameters);
		}
	}
}
