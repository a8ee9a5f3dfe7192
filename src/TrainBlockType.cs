/// <summary>
/// Where a block sits in its train: the head leads, the tail is last.
/// </summary>
public enum TrainBlockType {
	kNormal,
	kHead,
	kTail
}
