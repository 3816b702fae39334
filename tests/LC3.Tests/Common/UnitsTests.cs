/*
 * Checks that a panel's unit switch scales each loop's lengths by feet per metre and its
 * impedances by the inverse, relabels the units and moves the length limit, and that switching
 * back restores the metric figures. Both tests set the static metric flag and put it back in
 * finally blocks, because every other test in the run reads that same flag.
 */
using LC3.Globalization.Resources;
using LC3.Utils;
using static LC3.Tests.TestCatalog;

namespace LC3.Tests.Common;

public class UnitsTests
{
    [Fact]
    public void SetUnitsConvertsLengthsAndImpedanceOneWayAndBack()
    {
        var panel = Panel(() => [Detector()]);
        var loop = panel.Loops[0];
        loop.TotalCableLength = 500;
        loop.LengthToFirstDevice = 20;
        loop.LengthFromLastDevice = 30;

        try
        {
            ApplicationContextUtil.IsMetric = false;
            panel.SetUnits();

            // The metric lengths are multiplied by 3.28084 feet per metre, so 500 m becomes about
            // 1640.42 ft, compared to six decimal places.
            Assert.Equal(500 * 3.28084, loop.TotalCableLength, 6);
            Assert.Equal(20 * 3.28084, loop.LengthToFirstDevice, 6);
            Assert.Equal(30 * 3.28084, loop.LengthFromLastDevice, 6);
            // 20 Ω/km is 6.096 Ω per thousand feet, on the loop and on every wire it offers.
            Assert.Equal(20 / 3.28084, loop.Impedance, 6);
            Assert.Equal(20 / 3.28084, loop.SelectedWire.Impedance, 6);
            // The second cable type's 1.5 mm² wire is built at 30 Ω, so every offered wire is
            // converted, not only the selected one.
            Assert.Equal(30 / 3.28084, loop.CableTypes[1].Wires[1].Impedance, 6);
            Assert.Equal((TextResources.NonMetricAbbr, TextResources.ImpedanceUnitFeet), (loop.CableUnit, loop.ImpedanceUnit));
            // The 3000 m limit is 9842.52 ft, which the loop rounds up to 9843.
            Assert.Equal(9843, loop.TotalCableLengthMaxValue);

            ApplicationContextUtil.IsMetric = true;
            panel.SetUnits();

            Assert.Equal(500, loop.TotalCableLength, 6);
            Assert.Equal(20, loop.LengthToFirstDevice, 6);
            Assert.Equal(30, loop.LengthFromLastDevice, 6);
            Assert.Equal(20, loop.Impedance, 6);
            Assert.Equal((TextResources.MetricAbbr, TextResources.ImpedanceUnitMetric), (loop.CableUnit, loop.ImpedanceUnit));
            Assert.Equal(3000, loop.TotalCableLengthMaxValue);
        }
        finally
        {
            ApplicationContextUtil.IsMetric = true;
        }
    }

    [Fact]
    public void LoopMadeInImperialUnitsStartsInFeet()
    {
        try
        {
            ApplicationContextUtil.IsMetric = false;

            var loop = Panel(() => [Detector()]).Loops[0];

            // 3281 is 1000 m in feet rounded to a whole number, while the shorter lengths keep
            // their fractions.
            Assert.Equal(3281, loop.TotalCableLength);
            Assert.Equal(25 * 3.28084, loop.LengthToFirstDevice, 6);
            Assert.Equal(20 / 3.28084, loop.Impedance, 6);
        }
        finally
        {
            ApplicationContextUtil.IsMetric = true;
        }
    }
}
