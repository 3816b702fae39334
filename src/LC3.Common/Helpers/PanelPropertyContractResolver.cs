/*
 * Newtonsoft.Json contract resolver that writes six panel-limit properties of Panel only when the
 * panel id marks it as user defined. For other panels those properties are left out of the JSON.
 */
namespace LC3.Common.Helpers;

using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

public class PanelPropertyContractResolver : DefaultContractResolver
{
    /// <summary>
    /// Shared instance, so Newtonsoft.Json can reuse the contracts it caches per resolver.
    /// </summary>
    public static readonly PanelPropertyContractResolver Instance = new();

    protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
    {
        var property = base.CreateProperty(member, memberSerialization);

        if (property.DeclaringType == typeof(Panel) && SpecificPanelProperty(property.PropertyName))
        {
            // The check runs for each Panel being written, so one contract serves both kinds of
            // panel.
            property.ShouldSerialize = ShouldSerialize;
        }

        return property;
    }

    private bool ShouldSerialize(object pObject)
    {
        if (pObject is Panel panel)
        {
            // Example: PanelId 2999 leaves the limits out, while 3000 writes them.
            return PanelHelper.UserDefinedPanel(panel.PanelId);
        }

        return false;
    }

    private static bool SpecificPanelProperty(string jsonPropertyName)
    {
        switch (jsonPropertyName)
        {
            case nameof(Panel.Impedance):
            case nameof(Panel.MaxAlarmLeds):
            case nameof(Panel.MaxRemoteLeds):
            case nameof(Panel.MaxLoopCurrent):
            case nameof(Panel.MinLoopVoltage):
            // Panel.LoopCount is written under the JSON name "NumberOfLoops", and PropertyName
            // holds that JSON name, so nameof cannot be used here.
            case "NumberOfLoops":
                return true;
            default:
                return false;
        }
    }
}
