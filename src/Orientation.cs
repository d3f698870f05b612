/// <summary>
/// Facings a follower takes, one listed per path step.
/// </summary>
public enum Orientation { UP, DOWN, LEFT, RIGHT }
