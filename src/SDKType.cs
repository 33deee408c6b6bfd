/// <summary>
/// Whether the build shows the channel's ads (AD) or none (NORMAL).
/// </summary>
public enum SDKType
{
    NORMAL,
    AD,
}
