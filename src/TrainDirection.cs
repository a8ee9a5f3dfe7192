/// <summary>
/// The axis a train lies along: horizontal trains have their tail at lower columns, vertical ones
/// at lower rows.
/// </summary>
public enum TrainDirection {
	kTrainDirection_Horizontal,
	kTrainDirection_Vertical
}
