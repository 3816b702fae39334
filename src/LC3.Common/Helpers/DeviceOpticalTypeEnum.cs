namespace LC3.Common.Helpers;

/// <summary>
/// Positions of the optical settings in the label lists a loop receives; positions 0 and 1 hold
/// the volume and XP volume settings.
/// </summary>
public enum DeviceOpticalTypeEnum
{
    Vad = 2,
    Vid = 3,
    LocalLed = 4
}
