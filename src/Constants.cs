/// <summary>
/// Holds one turn's length, which host and tests pass as turnDuration.
/// </summary>
public static class Constants
{
    public const float TURN_DURATION = 0.5f;
}
