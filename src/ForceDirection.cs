/// <summary>
/// Five direction values: center, then up, down, left and right.
/// </summary>
public enum ForceDirection{
	center,
	up,
	down,
	left,
	right
}
