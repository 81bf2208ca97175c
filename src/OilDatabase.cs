using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Common;
using Common.Units;
using Ralnelix.Properties;

namespace Ralnelix
{
    /// <summary>
    /// A list of oils read from an oil database file (.oils or .csv, the same format): the header line
    /// "OilDatabase,&lt;version&gt;", one line of column names, then one comma-separated oil per line:
    /// Manufacturer, OilName, Viscosity, Application, OilType, ProfileType, DateProfiled (yyyy-MM-dd),
    /// MinTemp and MaxTemp (°C), the oil serial's Flags, Flavor, Iteration, Range, Manufacturer and
    /// Viscosity numbers, and the Profile in hexadecimal. Major version 4 is the first generation, 5
    /// the second. The user's databases are copies kept in the user's data folder.
    /// </summary>
    public class OilDatabase
    {
        private const string HeaderName = "OilDatabase";

        private OilDatabase(Version version, List<OilInfo> oils)
        {
            Version = version;
            Oils = oils;
        }

        public Version Version { get; }

        public IEnumerable<OilInfo> Oils { get; }

        public static OilDatabase UserDatabaseGen1 { get; private set; }
        public static OilDatabase UserDatabaseGen2 { get; private set; }

        public static string DatabaseGen1InstallPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "OilDatabase", "Gen1.oils");
        public static string DatabaseGen2InstallPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "OilDatabase", "Gen2.oils");

        private static string UserDatabaseGen1Path => Path.Combine(App.DataDirectory, "Gen1.oils");
        private static string UserDatabaseGen2Path => Path.Combine(App.DataDirectory, "Gen2.oils");

        /// <summary>
        /// Loads the user databases. A user without a database of a generation gets a copy of the
        /// built-in one first.
        /// </summary>
        public static async Task InitializeAsync()
        {
            UserDatabaseGen1 = await LoadUserDatabaseAsync(UserDatabaseGen1Path, DatabaseGen1InstallPath).ConfigureAwait(false);
            UserDatabaseGen2 = await LoadUserDatabaseAsync(UserDatabaseGen2Path, DatabaseGen2InstallPath).ConfigureAwait(false);
        }

        private static async Task<OilDatabase> LoadUserDatabaseAsync(string userPath, string installPath)
        {
            if (!File.Exists(userPath))
            {
                if (!File.Exists(installPath))
                    throw new FileNotFoundException(Resources.StrDatabaseFileNotFound, installPath);
                await CopyAsync(installPath, userPath).ConfigureAwait(false);
            }
            return await LoadAsync(userPath).ConfigureAwait(false);
        }

        public static Task<OilDatabase> LoadAsync(FileInfo file) => LoadAsync(file.FullName);

        /// <summary>
        /// Reads a database file. Throws when the header is not a database header with a version, when
        /// the file holds no oil, or when an oil line cannot be read.
        /// </summary>
        public static async Task<OilDatabase> LoadAsync(string path)
        {
            string text;
            using (var reader = new StreamReader(path))
                text = await reader.ReadToEndAsync().ConfigureAwait(false);

            var lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            var header = lines.Length > 0 ? lines[0].Split(',') : new string[0];
            if (header.Length != 2 || header[0].Trim() != HeaderName || !Version.TryParse(header[1].Trim(), out Version version))
                throw new InvalidDataException(Resources.StrInvalidDatabaseHeader);

            var oils = lines.Skip(2).Select(ParseOil).ToList();
            if (oils.Count == 0)
                throw new InvalidDataException(Resources.StrDatabaseEmpty);
            return new OilDatabase(version, oils);
        }

        private static OilInfo ParseOil(string line)
        {
            var f = line.Split(',').Select(s => s.Trim()).ToArray();
            var inv = CultureInfo.InvariantCulture;
            var profileType = (OilInfo.EProfileType)Enum.Parse(typeof(OilInfo.EProfileType), f[5]);
            var serial = new OilInfo.SerialNumber
            {
                Flags = int.Parse(f[9], inv),
                Flavor = int.Parse(f[10], inv),
                Iteration = int.Parse(f[11], inv),
                Range = int.Parse(f[12], inv),
                Manufacturer = int.Parse(f[13], inv),
                ProfileType = profileType,
                Viscosity = int.Parse(f[14], inv),
            };
            var profile = Enumerable.Range(0, f[15].Length / 2).Select(i => Convert.ToByte(f[15].Substring(i * 2, 2), 16)).ToArray();
            return new OilInfo(f[0], f[1], new Viscosity(f[2]), f[3], f[4], profileType,
                DateTime.ParseExact(f[6], "yyyy-MM-dd", inv),
                new Temperature(double.Parse(f[7], inv), Temperature.Celsius),
                new Temperature(double.Parse(f[8], inv), Temperature.Celsius),
                serial, profile);
        }

        public static Task UpdateUserDatabaseAsync(FileInfo file) => UpdateUserDatabaseAsync(file.FullName);

        /// <summary>
        /// Makes the file the user's database of its generation and loads it.
        /// </summary>
        public static async Task UpdateUserDatabaseAsync(string path)
        {
            var database = await LoadAsync(path).ConfigureAwait(false);
            bool gen2;
            if (database.Version.Major == 4)
                gen2 = false;
            else if (database.Version.Major == 5)
                gen2 = true;
            else
                throw new NotSupportedException(string.Format(Resources.StrFmtDlgDatabaseVersionNotSupported, "4.0"));

            string userPath = gen2 ? UserDatabaseGen2Path : UserDatabaseGen1Path;
            if (string.Equals(Path.GetFullPath(path), Path.GetFullPath(userPath), StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException(Resources.StrDlgDbCantReplaceSelf);

            await CopyAsync(path, userPath).ConfigureAwait(false);
            database = await LoadAsync(userPath).ConfigureAwait(false);
            if (gen2)
                UserDatabaseGen2 = database;
            else
                UserDatabaseGen1 = database;
        }

        private static Task CopyAsync(string source, string destination) => Task.Run(() =>
        {
            Directory.CreateDirectory(Path.GetDirectoryName(destination));
            File.Copy(source, destination, true);
        });
    }
}
