/// <summary>
/// Turn-based update contract; the host calls Tick, then LateTick, with the turn length.
/// </summary>
public interface ITickable
{
    void Tick(float turnDuration);
    void LateTick(float turnDuration);
}
