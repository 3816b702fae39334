/*
 * Copies catalogue cable types (with their wires) and catalogue labels into model objects, field
 * by field. The Map overload is picked by the element type of the sequence passed in. Both
 * overloads fill a new list eagerly, keep input order and share no state, so one LoopMapper can
 * serve any number of calls. A null input sequence throws at its foreach.
 */
using System.Collections.Generic;
using LC3.Common;
using LC3.Common.Models;
using LC3.Infrastructure.Models;

namespace LC3.UIControls.Mappers
{
    /// <summary>
    /// Converts catalogue cable types and labels to models.
    /// </summary>
    public class LoopMapper
    {
        public IEnumerable<ICableType> Map(IEnumerable<ICableTypeDto> cableTypeDto)
        {
            IList<ICableType> cableTypes = new List<ICableType>();
            foreach (var dto in cableTypeDto)
            {
                ICableType cableType = new CableType();
                cableType.CableDescription = dto.CableDescription;
                cableType.CableTypeId = dto.CableTypeId;
                cableType.CoreToCore = dto.CoreToCore;
                cableType.CoreToShield = dto.CoreToShield;
                cableType.Locale = dto.Locale;
                // Turns the catalogue's text flag into the enum: for example "Y" and "y" give Yes,
                // while "yes", "N" or "" give No.
                cableType.Fireproof = ConvertToFireProofEnum(dto.Fireproof);
                // Wires must be non-null; a null list throws here.
                foreach (var wireDto in dto.Wires)
                {
                    IWire wire = new Wire();
                    wire.CrossSectionArea = wireDto.CrossSectionArea;
                    wire.Impedance = wireDto.Impedance;
                    wire.Unit = wireDto.Unit;
                    wire.WireId = wireDto.WireId;
                    // Wires is added to rather than assigned, so CableType must already hold a
                    // list here.
                    cableType.Wires.Add(wire);
                }
                cableTypes.Add(cableType);
            }
            // The list is fully built before it is returned, not produced lazily like the custom
            // panel mappers, so callers can enumerate it many times.
            return cableTypes;
        }

        public IEnumerable<ILabel> Map(IEnumerable<ILabelDto> labelDtos)
        {
            IList<ILabel> labels = new List<ILabel>();
            foreach (var dto in labelDtos)
            {
                ILabel label = new Label();
                label.LabelId = dto.LabelId;
                label.LongText = dto.LongText;
                label.ShortText = dto.ShortText;
                labels.Add(label);
            }
            return labels;
        }

        /// <summary>
        /// Only "y" in any case gives Yes; anything else gives No. A null string throws from
        /// ToLower.
        /// </summary>
        private static Fireproof ConvertToFireProofEnum(string fireproof)
        {
            var value = Fireproof.No;
            if (fireproof.ToLower() == "y")
            {
                value = Fireproof.Yes;
            }

            return value;
        }
    }
}
