/// <summary>
/// Ad data that the scene serializes into SDKManager; no member of it is read.
/// </summary>
[System.Serializable]
public class AD_Data
{
}
