/// <summary>
/// What a MasterMind keypad key does: enter a symbol, delete the last one, or submit the guess.
/// </summary>
public enum MasterMindKeyType
{
    Password,
    Del,
    Enter
}
