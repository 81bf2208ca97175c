/*
 * Reads a tab-separated log. The constructor parses the header into LogFileInfo and skips the
 * column header line; after that, ReadLine turns each remaining line into a Reading, using column
 * positions that depend on the file type. ReadFileHeader must run before SkipColumnHeaders and
 * ReadLine, because both depend on the type it sets. Disposing closes the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Common.Units;

namespace Ralnelix
{
	public class LogFileReader : IDisposable
	{
		readonly StreamReader reader;
		FileInfo FileInfo { get; }
		public string Path => FileInfo?.FullName ?? string.Empty;
		public LogFileInfo LogFileInfo { get; private set; }

		public LogFileReader(string Path)
		{
			FileInfo = new FileInfo(Path);
            reader = new StreamReader(Path, System.Text.Encoding.UTF8);
			// A file that is not a log throws here; its handle is closed before the caller sees it.
			try
			{
				ReadFileHeader();
				SkipColumnHeaders();
			}
			catch
			{
				reader.Dispose();
				throw;
			}
		}

		public bool EndOfStream => reader.EndOfStream;

		/// <exception cref="System.IO.EndOfStreamException">End of stream is reached.</exception>
		/// <exception cref="FormatException">Unable to parse data.</exception>
		public Reading ReadLine()
		{
			// This check sits outside the try, so the end of the data surfaces as
			// EndOfStreamException and not as FormatException.
			if (reader.EndOfStream)
				throw new EndOfStreamException();

			try
			{
				string line = reader.ReadLine();
				if (string.IsNullOrWhiteSpace(line))
					throw new FormatException("Line is empty");

				string[] parts = line.Split('\t');

				// Production rows take the date and the time from separate columns 2 and 3, joined
				// with a space before parsing.
				if (LogFileInfo.FileType == LogFileInfo.EFileType.LogProduction)
					return new Reading
					{
						Time = DateTime.Parse($"{parts[2]} {parts[3]}"),
						OilTemp = new Temperature(float.Parse(parts[6]), Temperature.BaseUnit),
						AmbTemp = new Temperature(float.Parse(parts[7]), Temperature.BaseUnit),
						OilCond = new OilCondition(float.Parse(parts[8]), OilCondition.BaseUnit),
					};

				// For the other types, column 1 is the time string and column 2 the only
				// temperature, which fills both OilTemp and AmbTemp.
				var time = DateTime.Parse(parts[1]);
                var temperature = new Temperature(float.Parse(parts[2]), Temperature.BaseUnit);

				if (LogFileInfo.FileType == LogFileInfo.EFileType.LogOqsx)
				{
                    // lets be a bit defensive with possible data mixups
					OilCondition? oilCond = null;
					float? alert = null;

					// TryParse lets placeholder text in column 4 or 7, as the writer emits for
					// missing values, become null instead of failing the row.
					if (float.TryParse(parts[4], out var fvalue))
						oilCond = new OilCondition(fvalue, OilCondition.BaseUnit);

					if(float.TryParse(parts[7], out fvalue))
						alert = fvalue;

					return new Reading
					{
						Time = time,
						OilTemp = temperature,
						AmbTemp = temperature,
						OilCond = oilCond,
						AlertState = alert
					};
				}

				return new Reading
				{
					Time = time,
					OilTemp = temperature,
					AmbTemp = temperature,
					OilCond = new OilCondition(float.Parse(parts[4]), OilCondition.BaseUnit),
				};
			}
			catch (Exception ex)
			{
				// Any failure here, including an empty line or a missing column (index out of
				// range), comes out as a FormatException naming the file.
				throw new FormatException($"Failed to parse line in file '{Path}'", ex);
			}
		}

		public Reading[] ReadToEnd()
		{
			var values = new System.Collections.Generic.List<Reading>();

			// One bad line aborts the whole read, and the readings collected so far are lost.
			while (!reader.EndOfStream)
				values.Add(ReadLine());

			return values.ToArray();
		}

		void ReadFileHeader()
		{
			if (reader.EndOfStream)
				throw new EndOfStreamException();

			LogFileInfo.EFileType fileType;
			System.Collections.Generic.Dictionary<LogFileInfo.EParams, IEnumerable<string>> parameters;

			try
			{
				// First line must be 'FileType\t#'
				string fileTypeLine = reader.ReadLine();
				// For example, 'FileType\t0005' parses as hex 5, which is LogOqsx. A missing tab
				// or non-hex text ends as FormatException, while an unlisted number is refused by
				// the LogFileInfo constructor.
				fileType = (LogFileInfo.EFileType)int.Parse(fileTypeLine.Split('\t')[1], System.Globalization.NumberStyles.HexNumber);
			}
			catch (Exception ex)
			{
				throw new FormatException("Invalid file header", ex);
			}

			parameters = new System.Collections.Generic.Dictionary<LogFileInfo.EParams, IEnumerable<string>>();

			while (!reader.EndOfStream)
			{
				string line = reader.ReadLine();
				// The first blank line ends the parameter block, matching the empty line the
				// writer puts after it.
				if (string.IsNullOrWhiteSpace(line))
					break;

				var parts = line.Split('\t');
				// Unknown keys are skipped. A repeated key makes Add throw, and the constructor
				// passes that on after closing the file.
				if (Enum.TryParse<LogFileInfo.EParams>(parts[0], out var param))
					parameters.Add(param, parts.Skip(1));
			}

			LogFileInfo = new LogFileInfo(fileType, parameters);
		}

		void SkipColumnHeaders()
		{
			int headersToSkip = 0;

			// Only these three types have a column header line; production files have none,
			// matching what the writer produces.
			switch (LogFileInfo.FileType)
			{
				case LogFileInfo.EFileType.LogOqdx:
				case LogFileInfo.EFileType.LogOqde:
				case LogFileInfo.EFileType.LogOqsx:
					headersToSkip = 1;
					break;
			}

			for (int n = 0; n < headersToSkip && !reader.EndOfStream; n++)
				reader.ReadLine();
		}

        #region IDispose implementation

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                reader.Dispose();
        }
        #endregion
    }
}
