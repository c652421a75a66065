/// <summary>
/// Which wheels a setting covers; All is 3, the sum of Front and Back.
/// </summary>
public enum JWheelType {
	Front = 1,
	Back = 2,
	All = 3
}
