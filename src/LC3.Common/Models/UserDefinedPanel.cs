/*
 * Panel limits supplied by the user, without loops, address layers or notes.
 */
namespace LC3.Common.Models;

public class UserDefinedPanel : IPanelBase
{
    public int PanelId { get; set; }
    public string PanelName { get; set; }
    public int LoopCount { get; set; }
    public int MaxAlarmLeds { get; set; }
    public double MaxLoopCurrent { get; set; }
    public int MaxRemoteLeds { get; set; }

    /// <summary>
    /// Cable impedance in Ohms/km
    /// </summary>
    public double Impedance { get; set; }
    public int MinLoopVoltage { get; set; }
}
