namespace LC3.Infrastructure;

/// <summary>
/// Displays label types
/// </summary>
public enum LabelGroupsEnum
{
    /// <summary>
    /// Each value is used as a label_groups group_id when labels are queried.
    /// </summary>
    NvmVol=1,
    XpVol =2,
    Vad = 3,
    Vid = 4,
    LocalLed = 5
    
}
