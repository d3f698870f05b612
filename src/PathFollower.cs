/*
 * Moves an object along a list of positions, one segment per turn, and sets its animation and a
 * child torch to face each move. Each LateTick call advances the turn index and restarts the step
 * timer. Update then interpolates between the current and next points every frame. The path and
 * orientations lists are read by the same index.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathFollower : MonoBehaviour, ITickable
{
    public List<Vector3> path;
    public List<Orientation> orientations;

    public int turn;
    private Animator anim;

    /// <summary>
    /// Time of the last LateTick, which Update measures step progress from; before the first
    /// LateTick it counts from zero.
    /// </summary>
    private float lastTickTime;

    private Orientation orientation;
    public Orientation Orientation { get { return orientation; } }
    /// <summary>
    /// First child, fetched in Awake; Update rotates and offsets it to match the facing.
    /// </summary>
    private GameObject torch;

    private void Awake()
    {
        torch = transform.GetChild(0).gameObject;
    }

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Both lists need entries at turn and turn + 1; otherwise the object stays where it last
        // was, as after the final step.
        if (path == null || turn < 0 || path.Count <= turn + 1 || orientations == null || orientations.Count <= turn + 1)
        {
            return;
        }

        Vector3 from = path[turn];
        Vector3 to = path[turn + 1];
        // Facing comes from the destination entry, so orientations[i] describes the move into
        // path[i].
        orientation = orientations[turn + 1];

        // With a duration of 0.5 and 0.25 seconds since the tick, perc is 0.5, giving the
        // midpoint; Lerp clamps perc to 0..1, so the object holds at the target once the step is
        // over.
        float perc = (Time.time - lastTickTime) / Constants.TURN_DURATION;
        transform.position = Vector3.Lerp(from, to, perc);

        switch (orientation)
        {
            case Orientation.UP:
                anim.SetInteger("y_dir", 1);
                anim.SetInteger("x_dir", 0);
                torch.transform.rotation = Quaternion.Euler(0, 0, 0);
                torch.transform.localPosition = new Vector3(0, .3f, 0);

                break;
            case Orientation.DOWN:
                anim.SetInteger("y_dir", -1);
                anim.SetInteger("x_dir", 0);
                torch.transform.rotation = Quaternion.Euler(0, 0, 180);
                torch.transform.localPosition = new Vector3(-0.22f, -0.3f, 0);

                break;
            case Orientation.LEFT:
                anim.SetInteger("x_dir", -1);
                anim.SetInteger("y_dir", 0);
                torch.transform.rotation = Quaternion.Euler(0, 0, 90);
                torch.transform.localPosition = new Vector3(-0.36f, -0.09f, 0);

                break;
            case Orientation.RIGHT:
                anim.SetInteger("x_dir", 1);
                anim.SetInteger("y_dir", 0);
                torch.transform.rotation = Quaternion.Euler(0, 0, -90);
                torch.transform.localPosition = new Vector3(0.36f, -0.09f, 0);

                break;
        }
    }

    public void LateTick(float turnDuration)
    {
        // Resetting the clock together with the turn makes the next segment start at perc 0.
        lastTickTime = Time.time;
        turn += 1;
        Debug.Log("clone turn " + turn);
    }

    /// <summary>
    /// Empty; stepping happens only in LateTick.
    /// </summary>
    public void Tick(float turnDuration)
    {

    }
}
