/// <summary>
/// The kind of slot a mannequin piece fits: ArtModelController attaches a piece only to a free slot
/// of its own kind.
/// </summary>
public enum BodyPartPosition {
	face,
	arm,
	leg
}
