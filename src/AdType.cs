//the kind of ad that an ad event shows (AdEvents.adType)
public enum AdType
{
}
