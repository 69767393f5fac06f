/// <summary>
/// A square's block or obstacle type; NONE is what an unset square holds.
/// </summary>
public enum SquareTypes
{
    NONE
}
