/*
 * Checks how a loop counts addresses on XP and core panels, how the layer check holds a loop to
 * the panel maximum, and whether loops handed to another panel are recounted under its rules. Each
 * test builds a panel from the three devices below, sets quantities with SetQuantity and reads
 * either the loop total or the layer verdict.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using static LC3.Tests.TestCatalog;

namespace LC3.Tests.Common;

public class AddressTests
{
    /// <summary>
    /// These layers make a panel core in these tests; panels that leave them unset count as XP.
    /// </summary>
    private const AddressLayersEnum CoreLayers = AddressLayersEnum.Xp0 | AddressLayersEnum.Core01 | AddressLayersEnum.Core23;

    /// <summary>
    /// An XP-only device of one address, a device of two addresses that works on XP and on the
    /// first core layer, and a core-only device.
    /// </summary>
    private static IEnumerable<ILoopDevice> Devices()
    {
        var xpOnly = Device(50, PointPositionType.Device, 0.0002);
        var dual = Device(51, PointPositionType.Device, 0.0002);
        dual.SupportedAddressLayers = AddressLayersEnum.Xp0 | AddressLayersEnum.Core01;
        dual.NumberOfAddressesUsed = 2;
        var coreOnly = Device(52, PointPositionType.Device, 0.0002);
        coreOnly.SupportedAddressLayers = AddressLayersEnum.Core01;
        return [xpOnly, dual, coreOnly];
    }

    private static Panel CorePanel(int loopCount = 1)
    {
        var panel = Panel(Devices, loopCount);
        panel.SupportedAddressLayers = CoreLayers;
        panel.MaxAddresses = 254;
        return panel;
    }

    [Fact]
    public void XpPanelCountsWhatWorksOnXpByTheChangeInQuantity()
    {
        var panel = Panel(Devices);
        var loop = panel.Loops[0];

        SetQuantity(panel, loop, 50, 5);
        SetQuantity(panel, loop, 51, 3);
        SetQuantity(panel, loop, 52, 4);
        // 5 XP-only addresses plus 3 dual devices at 2 each make 11; the core-only device adds
        // nothing on XP.
        Assert.Equal(11u, loop.GetTotalAddressesUsed());

        SetQuantity(panel, loop, 50, 2);
        // Lowering device 50 from 5 to 2 takes 3 off the total: 2 + 6 = 8.
        Assert.Equal(8u, loop.GetTotalAddressesUsed());
    }

    [Fact]
    public void CorePanelDoublesXpOnlyDevicesAndCountsCoreDevicesOnTheirLayer()
    {
        var panel = CorePanel();
        var loop = panel.Loops[0];

        SetQuantity(panel, loop, 50, 5);
        SetQuantity(panel, loop, 51, 3);
        SetQuantity(panel, loop, 52, 4);

        // On a core panel an XP-only device takes twice its addresses (5 × 2), a dual device 3 ×
        // 2, and a core-only device 4 × 1.
        Assert.Equal(10u + 6u + 4u, loop.GetTotalAddressesUsed());
    }

    [Fact]
    public void LayerCheckHoldsEachPanelToItsLimits()
    {
        var xpPanel = Panel(Devices);
        xpPanel.MaxAddresses = 10;
        SetQuantity(xpPanel, xpPanel.Loops[0], 50, 10);
        // Ten one-address devices exactly reach the maximum of 10; an eleventh fails.
        Assert.True(Validate(xpPanel));
        SetQuantity(xpPanel, xpPanel.Loops[0], 50, 11);
        Assert.False(Validate(xpPanel));

        // On a core panel every layer, and all layers together, stay within the panel's maximum.
        var corePanel = CorePanel();
        corePanel.MaxAddresses = 20;
        SetQuantity(corePanel, corePanel.Loops[0], 50, 10);
        // Ten XP-only devices use 20 addresses on a core panel, the whole maximum, so one more
        // core device fails.
        Assert.True(Validate(corePanel));
        SetQuantity(corePanel, corePanel.Loops[0], 52, 1);
        Assert.False(Validate(corePanel));
    }

    /// <summary>
    /// Runs the panel's result step on a fresh result and returns only its layer verdict.
    /// </summary>
    private static bool Validate(Panel panel)
    {
        var result = new LoopResult();
        panel.SetLoopResults(result, 1);
        return result.IsAddressLayersValid;
    }

    [Fact]
    public void LoopsMovedToAnotherPanelAreRecounted()
    {
        var xpPanel = Panel(Devices, 2);
        var first = xpPanel.Loops[0];
        var second = xpPanel.Loops[1];
        SetQuantity(xpPanel, first, 50, 5);
        SetQuantity(xpPanel, first, 51, 3);
        var corePanel = CorePanel();

        xpPanel.ReplaceLoops(corePanel);

        Assert.Same(first, corePanel.Loops[0]);
        // ReplaceLoops moves the loop objects themselves, and the moved loop is recounted with
        // core rules: 5 × 2 + 3 × 2 = 16.
        Assert.Equal(10u + 6u, first.GetTotalAddressesUsed());
        // The new panel has one loop, so the second loop stays behind.
        Assert.Single(corePanel.Loops);
        Assert.DoesNotContain(second, corePanel.Loops);
    }
}
