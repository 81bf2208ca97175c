/*
 * Writes tab-separated logs in the layout LogFileReader parses. The constructor opens the file
 * with auto-flush on and, unless it is appending to a non-empty file, first writes the header
 * block and the column header line. WriteLine builds the whole row in memory and writes it only at
 * the end, so a row that throws leaves the file unchanged. The column layout depends on
 * LogFileInfo.FileType.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Common.Units;
using Ralnelix.Properties;

namespace Ralnelix
{
	public class LogFileWriter : IDisposable
	{
		StreamWriter Writer { get; }
        FileInfo FileInfo { get; }
		public string Path => FileInfo?.FullName ?? string.Empty;
        public LogFileInfo LogFileInfo { get; }

		public LogFileWriter(string Path, LogFileInfo LogFileInfo)
            : this(Path, LogFileInfo, true) { }

        public LogFileWriter(string Path, LogFileInfo LogFileInfo, bool Append)
		{
            FileInfo = new FileInfo(Path);
			this.LogFileInfo = LogFileInfo;
			Writer = new StreamWriter(Path, Append, System.Text.Encoding.UTF8) { AutoFlush = true };

			// When appending to a file that already has content, the existing header is neither
			// read nor compared with LogFileInfo; rows are written in this LogFileInfo's layout.
			if ((!FileInfo.Exists) || FileInfo.Length == 0 || (!Append) )
			{
				WriteFileHeader();
				WriteColumnHeaders();
			}

		}

		public void WriteLine(Reading value)
		{
			var sb = new StringBuilder();

            if (LogFileInfo.FileType == LogFileInfo.EFileType.LogProduction)
            {
                sb.Append("0\t"); // Index
            }

			// Outside production files, column 0 holds TimeStamp2000 and column 1 TimeStringFile,
			// the one the reader parses as the time; in production rows both shift right by the
			// leading index.
			sb.Append($"{value.TimeStamp2000}");

			sb.Append($"\t{value.TimeStringFile}");

			if (LogFileInfo.FileType == LogFileInfo.EFileType.LogProduction)
			{
				if (!value.OilCond.HasValue)
					throw new ArgumentException("Value does not supply the required field `OilCond`.", "value");
					
				sb.Append($"\t0\t0\t{value.OilTemp.ValueAs(Temperature.Celsius)}");
				sb.Append($"\t{value.AmbTemp.ValueAs(Temperature.Celsius)}");
				sb.Append($"\t{value.OilCond.Value.ValueAs(OilCondition.BaseUnit)}");
				sb.Append("\t0\t0");
			}
			else
			{
				// Temperatures are written in Celsius and then Fahrenheit with one decimal; the
				// reader only takes the Celsius column at index 2.
				sb.Append($"\t{value.OilTemp.ValueAs(Temperature.Celsius):F1}");
				sb.Append($"\t{value.OilTemp.ValueAs(Temperature.Fahrenheit):F1}");

				int index = 0; // Used to skip the base unit
				// n counts written columns and index walks AvailableUnits. With units [base, B],
				// the row gets base, B and then the not-supported text, which is always three
				// columns.
				for (int n = 0; n < 3;) // Log files only have 3 columns for oil condition
				{
					if (value.OilCond.HasValue)
					{
						if (n == 0)
							sb.Append($"\t{value.OilCond.Value.ValueAs(OilCondition.BaseUnit):F1}"); // First column after SiMu should always be the base unit
						else if (index < OilCondition.AvailableUnits.Length)
						{
							var unit = OilCondition.AvailableUnits[index++];
							// continue skips n++, so passing over the base unit does not use up
							// one of the three columns.
							if (unit == OilCondition.BaseUnit)
								continue; // Skip the base unit because it has already been added

							sb.Append($"\t{value.OilCond.Value.ValueAs(unit):F1}");
						}
						else
							sb.Append($"\t{Resources.StrErrNotSupported}");

						n++;
					}
					else if (LogFileInfo.FileType == LogFileInfo.EFileType.LogOqsx)
					{
						sb.Append($"\t{Resources.StrErrNotSupported}"); // The OQSX doesn't support measuring oil condition
						n++;
					}
					else
						throw new ArgumentException("Value does not supply the required field `OilCond`.", "value");
				}

				// The alert goes in column 7 with no decimals, where the reader's TryParse picks
				// it up.
				if (LogFileInfo.FileType == LogFileInfo.EFileType.LogOqsx)
				{
					// This is a little defensive, it should always be a value
					if (value.AlertState.HasValue)
						sb.Append($"\t{value.AlertState.Value:F0}");
					else
						sb.Append($"\t{Resources.StrErrNotSupported}");
				}
			}

			Writer.WriteLine(sb);
		}

		void WriteFileHeader()
		{
			var sb = new StringBuilder();

			// The type is written in hex with at least four digits, e.g. LogOqsx gives
			// 'FileType\t0005', which matches the reader's hex parse.
			sb.AppendLine($"FileType\t{(uint)LogFileInfo.FileType:X4}");

			var keyValues = LogFileInfo.Parameters.ToList();
			// When no FileDate is given, the current local time is added last in round-trip
			// format.
			if (keyValues.FindIndex(item => item.Key == LogFileInfo.EParams.FileDate) < 0)
				keyValues.Add(new System.Collections.Generic.KeyValuePair<LogFileInfo.EParams, IEnumerable<string>>(LogFileInfo.EParams.FileDate, new[] { DateTime.Now.ToString("o") }));

			foreach (var parameter in keyValues)
			{
				// Keys are written by enum name, which the reader's Enum.TryParse maps back.
				var sbParameter = new StringBuilder(parameter.Key.ToString());

				foreach (string value in parameter.Value)
					sbParameter.Append($"\t{value}");

				sb.AppendLine(sbParameter.ToString());
			}

            // The empty line marks the end of the header for ReadFileHeader.
            sb.AppendLine();

			Writer.Write(sb);
		}

		void WriteColumnHeaders()
		{
			var sb = new StringBuilder();

			// Production files get no column header line, matching the zero lines
			// SkipColumnHeaders skips for them.
			switch (LogFileInfo.FileType)
			{
				case LogFileInfo.EFileType.LogOqdx:
				case LogFileInfo.EFileType.LogOqde:
					sb.AppendLine(Branding.StrLogColumnHeaders);
					break;
                case LogFileInfo.EFileType.LogOqsx:
                    sb.AppendLine(Branding.StrLogColumnHeadersWithAlert);
                    break;
            }

			Writer.Write(sb);
		}

		public void Flush() => Writer.Flush();

		/// <summary>
		/// AutoFlush starts out true from the constructor; if it is cleared, rows reach the disk
		/// only on Flush or Dispose.
		/// </summary>
		public bool AutoFlush
		{
			get { return Writer.AutoFlush; }
			set { Writer.AutoFlush = value; }
		}

		#region IDispose implementation

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Disposing the writer flushes any buffered rows and closes the file.
			if (disposing)
				Writer.Dispose();
		}
		#endregion
	}
}
