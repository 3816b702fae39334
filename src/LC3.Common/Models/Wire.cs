/*
 * Cable type with its impedance and cross-section. The impedance can be converted in place between
 * metric and feet units, and only WireId is written to JSON.
 */
namespace LC3.Common.Models;

using Newtonsoft.Json;
using Utils;

[JsonObject(MemberSerialization.OptIn)]
public class Wire : IWire
{
    private string _unit;
    private double _crossSectionArea;
    private double _impedance;
    private int _wireId;

    [JsonProperty]
    public int WireId
    {
        get => _wireId;
        set
        {
            // Equal values are skipped; no change notice is raised either way, so this only avoids
            // a redundant write.
            if (WireId == value)
            {
                return;
            }

            _wireId = value;
        }
    }

    public double Impedance
    {
        get => _impedance;
        set
        {
            if (Impedance == value)
            {
                return;
            }

            _impedance = value;
        }
    }

    public string Unit
    {
        get => _unit;
        set
        {
            if (Unit == value)
            {
                return;
            }

            _unit = value;
        }
    }

    public double CrossSectionArea
    {
        get => _crossSectionArea;
        set
        {
            if (CrossSectionArea == value)
            {
                return;
            }

            _crossSectionArea = value;
        }
    }

    /// <summary>
    /// Converts the stored impedance each time it is called, so it must run once per unit-system
    /// change. A second call would convert an already converted value.
    /// </summary>
    public void SetUnits()
    {
        UpdateImpedance();
    }

    private void UpdateImpedance()
    {
        // When the application is metric the value is taken as per-feet and converted to metric;
        // otherwise the reverse.
        Impedance = ApplicationContextUtil.IsMetric ? UnitConverter.ImpedanceFromFeetToMetric(Impedance) : UnitConverter.ImpedanceFromMetricToFeet(Impedance);
    }
}
