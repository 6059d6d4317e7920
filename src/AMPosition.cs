/// <summary>
/// Banner position chosen in TsAdsManager's Inspector.
/// </summary>
public enum AMPosition { Top, Bottom }
