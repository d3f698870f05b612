/*
 * Steps time in quarter turns over a clone with a torch child, an Animator and a PathFollower,
 * logging its position, facing, animator directions and torch every frame.
 */
#:project ../src
// Plays the engine: builds a clone, then runs its frames and turns.
using UnityEngine;

var clone = new GameObject();
var torch = new GameObject().transform;
torch.SetParent(clone.transform);
var anim = clone.AddComponent<Animator>();
var follower = clone.AddComponent<PathFollower>();
follower.path = [new(0, 0, 0), new(0, 1, 0), new(1, 1, 0), new(1, 0, 0)];
follower.orientations = [Orientation.UP, Orientation.UP, Orientation.RIGHT, Orientation.DOWN];
clone.SendMessage("Awake");
clone.SendMessage("Start");

for (int frame = 0; frame <= 4 * follower.path.Count - 2; frame++)
{
    Time.time = frame * Constants.TURN_DURATION / 4;
    clone.SendMessage("Update");
    Debug.Log($"{Time.time}s {clone.transform.position} {follower.Orientation} dir {anim.GetInteger("x_dir")},{anim.GetInteger("y_dir")} torch {torch.localPosition} turned {torch.rotation.eulerAngles.z}");
    // Frames 4, 8 and 12 close a turn, at times 0.5, 1.0 and 1.5, so three turns run across the
    // four path points.
    if (frame > 0 && frame % 4 == 0)
    {
        follower.Tick(Constants.TURN_DURATION);
        follower.LateTick(Constants.TURN_DURATION);
    }
}
