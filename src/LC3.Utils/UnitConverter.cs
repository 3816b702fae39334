namespace LC3.Utils;

/// <summary>
/// Conversions between the metric and imperial forms of lengths and cable impedances.
/// </summary>
public static class UnitConverter
{
    private const double FEET_PER_METRE = 3.28084;
    private const double HUNDREDTHS_PER_VOLT = 100d;

    public static double FromMetricToFeet(double metres)
    {
        return metres * FEET_PER_METRE;
    }

    public static double FromFeetToMetric(double feet)
    {
        return feet / FEET_PER_METRE;
    }

    /// <summary>
    /// Ω/km to Ω/1000 ft: a thousand feet is a shorter run than a kilometre, so the figure falls.
    /// </summary>
    public static double ImpedanceFromMetricToFeet(double ohmsPerKilometre)
    {
        return ohmsPerKilometre / FEET_PER_METRE;
    }

    /// <summary>
    /// Ω/1000 ft to Ω/km.
    /// </summary>
    public static double ImpedanceFromFeetToMetric(double ohmsPerThousandFeet)
    {
        return ohmsPerThousandFeet * FEET_PER_METRE;
    }

    /// <summary>
    /// Panel voltages are stored in hundredths of a volt.
    /// </summary>
    public static double HundredthOfVoltToVolt(int hundredthsOfVolt)
    {
        return hundredthsOfVolt / HUNDREDTHS_PER_VOLT;
    }
}
