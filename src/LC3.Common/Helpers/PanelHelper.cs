/*
 * Tells user-defined panels apart by their id: any id from 3000 upward.
 */
namespace LC3.Common.Helpers;

public static class PanelHelper
{
    private const ushort USER_DEFINED_PANEL_ID = 3000;

    public static bool UserDefinedPanel(this int panelId)
    {
        return panelId >= USER_DEFINED_PANEL_ID;
    }
}
