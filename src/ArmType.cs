/// <summary>
/// An arm piece's shape, as a pose sheet requires it for the left or right arm.
/// </summary>
public enum ArmType {
	straight,
	bent,
	fist
}
