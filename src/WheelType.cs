/// <summary>
/// Tags a wheel with one of two values, FORWARD or BACK.
/// </summary>
public enum WheelType {
	FORWARD,
	BACK 
}
