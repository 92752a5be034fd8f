/// <summary>
/// Declares two unrelated enums of named choices, with no logic.
/// </summary>
public enum ADCVideoZoneType {
    None,
    Interstitial,
    V4VC
};
public enum LightShaftsShadowmapMode
{
    Dynamic,
    Static,
}
