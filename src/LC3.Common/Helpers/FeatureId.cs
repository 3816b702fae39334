namespace LC3.Common.Helpers;

/// <summary>
/// The catalogue's feature ids (features.feature_id). Constants rather than an enum, because
/// LoopDevice switches on the plain int id that the catalogue gives.
/// </summary>
public static class FeatureId
{
    public const int None = 0;
    public const int AlarmLed = 1;
    public const int RemoteLed = 2;
    public const int Sounder = 3;
    public const int VisualAlarm = 4;
    public const int VisualInformation = 5;
    public const int VisualInterface = 6;
    public const int SoundAlarm = 7;
}
