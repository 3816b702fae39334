namespace LC3.Common.Helpers;

using Utils;

/// <summary>
/// Flag values. Xp0 is the lowest bit and every Core layer is higher, which IsCorePanel and
/// GetCoreAddressLayers rely on.
/// </summary>
[Flags]
public enum AddressLayersEnum
{
    None    = 0,
    Xp0     = 1 << 0,    //0x01
    Core01  = 1 << 1,    //0x02
    Core23  = 1 << 2,    //0x04
    Core45  = 1 << 3,    //0x08
    Core67  = 1 << 4,    //0x10
    Core89  = 1 << 5,    //0x20
    Core1011= 1 << 6,    //0x40
    Core1213= 1 << 7,    //0x80
    Core1415= 1 << 8     //0x100
}

public static class AddressLayers
{
    private const byte XP_MAX_ADDRESSES = 126;

    /// <summary>
    /// Checks whether the device is compatible with the panel.
    /// The underlying type of the AddressLayersEnum is a mask enum or flags enum.
    /// When combining flags in C#, the logical OR operation (|) is used, and when checking if a specific flag is present in a combined mask,
    /// the logical AND operation (&) is used. This allows us to combine multiple flags into a single value and then check if a specific flag is present.
    /// </summary>
    /// <param name="deviceAddressLayer">The address layers supported by the device.</param>
    /// <param name="panelAddressLayer">The address layer supported by the panel.</param>
    /// <returns>True if the device is compatible with the panel, otherwise false.</returns>
    public static bool IsCompatible(AddressLayersEnum deviceAddressLayer, AddressLayersEnum panelAddressLayer)
    {
        // Compatible when any layer is shared. For example, Xp0|Core01 (0x03) against Core01
        // (0x02) gives 0x02, which is compatible.
        return (deviceAddressLayer & panelAddressLayer) != AddressLayersEnum.None;
    }

    /// <summary>
    /// Checks whether the panel is an XP panel based on its address Layers.
    /// </summary>
    /// <param name="panelAddressLayersEnum">The panel address Layers.</param>
    /// <returns>True if the panel is an XP panel, otherwise false.</returns>
    public static bool IsXpPanel(AddressLayersEnum panelAddressLayersEnum)
    {
        // Exact match only, so a panel with Xp0 combined with a Core layer is not an XP panel.
        return panelAddressLayersEnum == AddressLayersEnum.Xp0;
    }

    /// <summary>
    /// Checks whether the panel is a Core panel based on its address layers.
    /// </summary>
    /// <param name="panelAddressLayersEnum">The panel address Layers.</param>
    /// <returns>True if the panel is a Core panel, otherwise false.</returns>
    public static bool IsCorePanel(AddressLayersEnum panelAddressLayersEnum)
    {
        // Numeric comparison: any value with a bit above Xp0 counts, including mixed Xp0|Core
        // masks.
        return panelAddressLayersEnum > AddressLayersEnum.Xp0;
    }

    /// <summary>
    /// Gets the Core address layers.
    /// </summary>
    /// <returns>All address layers above the XP layer.</returns>
    public static IEnumerable<AddressLayersEnum> GetCoreAddressLayers()
    {
        // Excludes None and Xp0, returning each single Core flag.
        return EnumUtil.GetValues<AddressLayersEnum>().Where(value => value > AddressLayersEnum.Xp0);
    }
    
    public static byte GetXpLayerMaxAddress()
    {
        return XP_MAX_ADDRESSES;
    }
}
