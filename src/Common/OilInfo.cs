using System;
using Common.Units;

namespace Common
{
    /// <summary>
    /// One oil of an oil database.
    /// </summary>
    public class OilInfo
    {
        /// <summary>
        /// The kind of oil profile a sensor takes. Each kind has more than one name.
        /// </summary>
        public enum EProfileType
        {
            NOTSET = 0,
            None = NOTSET,
            NotSelected = NOTSET,
            Gen1 = 1,
            GEN2 = 2,
            Gen2UserProfile = GEN2,
            OilProfile = GEN2,
        }

        /// <summary>
        /// Identifies an oil on a sensor.
        /// </summary>
        public struct SerialNumber
        {
            public int Flags { get; set; }
            public int Flavor { get; set; }
            public int Iteration { get; set; }
            public int Range { get; set; }
            public int Reserved0 { get; set; }
            public int Reserved1 { get; set; }
            public int Reserved2 { get; set; }
            public int Manufacturer { get; set; }
            public EProfileType ProfileType { get; set; }
            public int Viscosity { get; set; }
        }

        public OilInfo(string manufacturer, string oilName, Viscosity viscosity, string application, string oilType,
            EProfileType profileType, DateTime dateProfiled, Temperature minTemp, Temperature maxTemp, SerialNumber oilSerial, byte[] profile)
        {
            Manufacturer = manufacturer;
            OilName = oilName;
            Viscosity = viscosity;
            Application = application;
            OilType = oilType;
            ProfileType = profileType;
            DateProfiled = dateProfiled;
            MinTemp = minTemp;
            MaxTemp = maxTemp;
            OilSerial = oilSerial;
            Profile = profile;
        }

        public string Manufacturer { get; }
        public string OilName { get; }
        public Viscosity Viscosity { get; }
        public string Application { get; }
        public string OilType { get; }
        public EProfileType ProfileType { get; }
        public DateTime DateProfiled { get; }
        public Temperature MinTemp { get; }
        public Temperature MaxTemp { get; }
        public SerialNumber OilSerial { get; }

        /// <summary>
        /// The profile written to the sensor: a table for the first generation, a polynomial for the
        /// second.
        /// </summary>
        public byte[] Profile { get; }

        public override string ToString() => $"{Manufacturer} {OilName} {Viscosity}";
    }
}
