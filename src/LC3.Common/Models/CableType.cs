/*
 * Describes a cable type and its list of wires. Opt-in JSON means only CableTypeId, written as
 * "Id", takes part in serialisation. The other properties need setting in code.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LC3.Common.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class CableType : ICableType
    {
        private int _cableTypeId;
        [JsonProperty("Id")]
        public int CableTypeId
        {
            get => _cableTypeId;
            // Assignment is skipped when the value is unchanged; the stored result is the same
            // either way.
            set { if (CableTypeId == value) return; _cableTypeId = value; }
        }

        private string _cableDescription;
        public string CableDescription
        {
            get => _cableDescription;
            set { if (CableDescription == value) return; _cableDescription = value; }
        }

        private string _locale;
        public string Locale
        {
            get => _locale;
            set { if (Locale == value) return; _locale = value; }
        }

        public double CoreToCore { get; set; }
        public double CoreToShield { get; set; }
        public IList<IWire> Wires { get; set; }
        public Fireproof Fireproof { get; set; }

        public CableType()
        {
            // Starts with an empty list, so SetUnits has something to iterate unless Wires is
            // replaced with null.
            Wires = new List<IWire>();
        }

        /// <summary>
        /// Passes the call to each wire in list order; with no wires it does nothing.
        /// </summary>
        public void SetUnits()
        {
            foreach (var wire in Wires)
            {
                wire.SetUnits();
            }
        }
    }
}
