/// <summary>
/// A grid tile's state. The numbers are the codes of the grid JSON, which the loader casts back.
/// </summary>
public enum TileBlockState {
	kEmpty = 0,
	kOccupied = 1,
	kStart = 2,
	kFinish = 3
}
