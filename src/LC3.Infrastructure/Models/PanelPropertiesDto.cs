namespace LC3.Infrastructure.Models;

/// <summary>
/// Panel properties data transfer object
/// </summary>
public class PanelPropertiesDto : IPanelPropertiesDto
{
    /// <summary>
    /// Configurable led?
    /// </summary>
    public bool ConfigurableLeds { get; set; }

    /// <summary>
    /// Configurable remote led?
    /// </summary>
    public bool ConfigurableRemoteLeds { get; set; }

    /// <summary>
    /// Panel id
    /// </summary>
    public int PanelId { get; set; }

    /// <summary>
    /// Number of loops
    /// </summary>
    public int Loops { get; set; }

    /// <summary>
    /// Max address
    /// </summary>
    public int MaxAddresses { get; set; }

    /// <summary>
    /// Max alarm led
    /// </summary>
    public int MaxAlarmLed { get; set; }

    /// <summary>
    /// Max loop current
    /// </summary>
    public double MaxLoopCurrent { get; set; }

    /// <summary>
    /// Max remote led
    /// </summary>
    public int MaxRemoteLed { get; set; }

    /// <summary>
    /// Panel name
    /// </summary>
    public string PanelName { get; set; }
    /// <summary>
    /// Fail Safe Impedance
    /// </summary>
    public double Impedance { get; set; }
    /// <summary>
    /// Minimum operating voltage [V]
    /// </summary>
    public int MinLoopVoltage { get; set; }
    /// <summary>
    /// Minimum operating voltage under core power mode [V]
    /// </summary>
    public int MinLoopVoltageCore { get; set; }
    /// <summary>
    /// Number of address layer
    /// </summary>
    public int SupportedAddressLayers { get; set; }
}
