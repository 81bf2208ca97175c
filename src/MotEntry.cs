/*
 * A saved oil check combining a timestamped sensor reading with a visual condition code,
 * serialised with Json.NET only through the properties marked JsonProperty. The constructor
 * validates the remaining life, derives a default name from the reading time, and builds the
 * feedback text once from the two condition codes. Name is the one mutable property and raises
 * NameChanged when its stored value changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using Common.Units;

using Newtonsoft.Json;

namespace Ralnelix
{
    [JsonObject(MemberSerialization.OptIn)]
    internal class MotEntry
    {
        public event EventHandler NameChanged;

        [JsonConstructor]
        public MotEntry(string OilName, double RemainingLife, Reading SensorCondition, int VisualCondition, string Name = null) {
            this.OilName = OilName;
            // Written as a negated range test so NaN, which fails both comparisons, is also
            // rejected.
            if (!(0.0 <= RemainingLife && RemainingLife <= 1.0))
            {
                throw new ArgumentOutOfRangeException(nameof(RemainingLife), RemainingLife, "Must be in the range [0.0, 1.0]");
            }
            this.RemainingLife = RemainingLife;
            this.SensorCondition = SensorCondition;
            this.VisualCondition = VisualCondition;
            // A blank name is replaced by Id, which is stored explicitly, so the serialised Name
            // holds the time text rather than null.
            this.Name = string.IsNullOrWhiteSpace(Name) ? Id : Name;

            // Computed once after all inputs are set; Feedback never changes afterwards.
            Feedback = CalculateFeedback();
        }

        private string CalculateFeedback()
        {
            ECond visCond = (ECond) VisualCondition;
            // A reading with no alert state is treated as InAir.
            ECond senCond = SensorCondition.AlertState.HasValue ? (ECond) (int) SensorCondition.AlertState.Value : ECond.InAir;

            string feedback;
            if (visCond != senCond)
            {
                feedback =  $"Your visual checks indicate {observation[visCond]}.\n";
                feedback += $"Your sensor checks indicate {observation[senCond]}.\n";
                // When the two checks disagree, both integer codes are passed to Util.Max and the
                // recommendation is looked up for the condition in its Item1.
                feedback += $"\nOur recommendation is {recommendation[(ECond) Util.Max((int) visCond, (int) senCond).Item1]}.";
            }
            else
            {
                feedback =  $"Your visual and sensor readings both indicate {observation[senCond]}.\n";
                feedback += $"\nOur recommendation is {recommendation[senCond]}.";
            }

            // Lines are built with "\n" and converted at the end to the platform newline.
            return feedback.Replace("\n", Environment.NewLine);
        }

        protected virtual void OnNameChanged()
        {
            NameChanged?.Invoke(this, new EventArgs());
        }

        [JsonProperty]
        public DateTime Time => SensorCondition.Time;

        [JsonProperty]
        public string OilName { get; }

        [JsonProperty]
        public double RemainingLife { get; }

        [JsonProperty]
        public Reading SensorCondition { get; }

        [JsonProperty]
        public int VisualCondition { get; }

        /// <summary>
        /// Uses the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss) of the reading time.
        /// </summary>
        [JsonIgnore]
        public string Id => Time.ToString("s");

        /// <summary>
        /// Higher codes are worse; e.g. a missing sensor alert counts as -1, so with visual code 2
        /// the result is 2.
        /// </summary>
        [JsonIgnore]
        public int WorstCondition => Math.Max(SensorCondition.AlertState.HasValue ? (int)SensorCondition.AlertState.Value : (int)ECond.InAir, VisualCondition);

        [JsonIgnore]
        public string Feedback { get; }

        private string name = null;
        [JsonProperty]
        public string Name
        {
            get
            {
                // Falls back to Id when no name is stored.
                return name ?? Id;
            }
            set
            {
                // Blank input clears the stored name, so the getter then returns Id.
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = null;
                }

                string old = name;
                name = value;
                // The event fires only on an actual change of the stored value.
                if (!Equals(old, name))
                {
                    OnNameChanged();
                }
            }
        }

        private readonly Dictionary<ECond, string> observation = new Dictionary<ECond, string>() {
                {ECond.InAir, "your sensor may not have been fully submersed while attempting to takea reading, or you may have some fuel dilution in the oil"},
                {ECond.Good, "your oil condition is looking okay" },
                {ECond.SlightWear, "your oil is slightly worn but is still suitable for use" },
                {ECond.Warning, "your oil is nearing the end of its life" },
                {ECond.Alarm, "your oil is at the end of its life" },
                {ECond.Critical, "your oil has passed its end of life and may be causing damage to your equipment" },
            };

        private readonly Dictionary<ECond, string> recommendation = new Dictionary<ECond, string>() {
                {ECond.Good, "to keep performing regular checks to ensure your equipment remains in top condition"},
                {ECond.SlightWear, "to keep performing regular checks to ensure your equipment remains in top condition" },
                {ECond.Warning, "consider scheduling a maintainance period to replace or part-replace your oil. Keep monitoring the oil to ensure there is no sudden degredation which may cause damage to your equipment" },
                {ECond.Alarm, "schedule for maintainance and replace your oil as soon as possible" },
                {ECond.Critical, "replace your oil immediately to prevent damage to your equipment" },
            };

        public enum ECond
        {
            Unknown = -100,
            InAir = -1,
            Good = 0,
            SlightWear = 1,
            Warning = 2,
            Alarm = 3,
            Critical = 4
        }
    }
}
