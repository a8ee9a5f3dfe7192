/// <summary>
/// The six code symbols, in the order of MasterMindController's sprites, then NULL for an empty
/// slot.
/// </summary>
public enum MasterMindPassword
{
    A = 0,
    B = 1,
    C = 2,
    D = 3,
    E = 4,
    F = 5,
    NULL = 6
}
