/// <summary>
/// A leg piece's shape, as a pose sheet requires it for the left or right leg.
/// </summary>
public enum LegType {
	straight,
	bent,
	kicking
}
