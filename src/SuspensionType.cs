/// <summary>
/// Tags a suspension element with one of two values, FORWARD or BACK.
/// </summary>
public enum SuspensionType {
	FORWARD,
	BACK 
}
