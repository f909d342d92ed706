/// <summary>
/// Four engagement kinds numbered 0 to 3, with NONE as zero.
/// </summary>
public enum IAPEngagementType
{
	NONE = 0,
	OVERLAY = 1,
	END_CARD = 2,
	AUTOMATIC = 3
}
