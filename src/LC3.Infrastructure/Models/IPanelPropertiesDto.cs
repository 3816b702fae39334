namespace LC3.Infrastructure.Models;
/// <summary>
/// Panel properties data transfer object
/// </summary>
public interface IPanelPropertiesDto
{/// <summary>
 /// Configurable led?
 /// </summary>
    bool ConfigurableLeds { get; set; }

    /// <summary>
    /// Configurable remote led?
    /// </summary>
    bool ConfigurableRemoteLeds { get; set; }

    /// <summary>
    /// Panel id
    /// </summary>
    int PanelId { get; set; }

    /// <summary>
    /// Number of loops
    /// </summary>
    int Loops { get; set; }

    /// <summary>
    /// Max address
    /// </summary>
    int MaxAddresses { get; set; }

    /// <summary>
    /// Max alarm led
    /// </summary>
    int MaxAlarmLed { get; set; }

    /// <summary>
    /// Max loop current
    /// </summary>
    double MaxLoopCurrent { get; set; }

    /// <summary>
    /// Max remote led
    /// </summary>
    int MaxRemoteLed { get; set; }

    /// <summary>
    /// Panel name
    /// </summary>
    string PanelName { get; set; }
    /// <summary>
    /// Fail Safe Impedance
    /// </summary>
    double Impedance { get; set; }
    /// <summary>
    /// Minimum operating voltage [V]
    /// </summary>
    int MinLoopVoltage { get; set; }
    /// <summary>
    /// Minimum operating voltage under core power mode [V]
    /// </summary>
    int MinLoopVoltageCore { get; set; }
    /// <summary>
    /// Number of address layer
    /// </summary>
    int SupportedAddressLayers { get; set; }
}
