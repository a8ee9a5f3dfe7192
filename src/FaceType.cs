/// <summary>
/// A face piece's expression, as a pose sheet requires it.
/// </summary>
public enum FaceType {
	happy,
	sad,
	surprised
}
