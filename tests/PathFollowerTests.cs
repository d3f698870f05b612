/*
 * Each test builds the same clone as the host, on three points with a torch child and an Animator,
 * runs Awake, Start and one Update, then checks position, facing or animator state.
 */
using UnityEngine;
using Xunit;

public class PathFollowerTests
{
    static PathFollower Clone(int turn, Orientation next = Orientation.UP)
    {
        var clone = new GameObject();
        new GameObject().transform.SetParent(clone.transform);
        clone.AddComponent<Animator>();
        var follower = clone.AddComponent<PathFollower>();
        follower.path = [new(0, 0, 0), new(1, 0, 0), new(1, 2, 0)];
        // Four entries against three points: index 0 is LEFT and every later one is next.
        follower.orientations = [Orientation.LEFT, next, next, next];
        follower.turn = turn;
        clone.SendMessage("Awake");
        clone.SendMessage("Start");
        clone.SendMessage("Update");
        return follower;
    }

    [Fact]
    public void MovesPartWayAlongTheTurn()
    {
        var follower = Clone(0);
        Time.time = 1;
        follower.LateTick(Constants.TURN_DURATION);
        // Half a turn after LateTick at time 1, the expected (1,1,0) lies midway between points
        // (1,0,0) and (1,2,0).
        Time.time = 1.25f;
        follower.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(1, 1, 0), follower.transform.position);
    }

    [Theory]
    [InlineData(Orientation.UP, 0, 1, 0, 0, 0.3f)]
    [InlineData(Orientation.DOWN, 0, -1, 180, -0.22f, -0.3f)]
    [InlineData(Orientation.LEFT, -1, 0, 90, -0.36f, -0.09f)]
    [InlineData(Orientation.RIGHT, 1, 0, -90, 0.36f, -0.09f)]
    public void FacesTheNextStep(Orientation orientation, int x, int y, float angle, float torchX, float torchY)
    {
        // Each row pairs a facing with its expected x_dir, y_dir, torch z rotation and torch
        // offset.
        var follower = Clone(0, orientation);
        var animator = follower.GetComponent<Animator>();
        var torch = follower.transform.GetChild(0);
        Assert.Equal((orientation, x, y, Quaternion.Euler(0, 0, angle), new Vector3(torchX, torchY, 0)),
            (follower.Orientation, animator.GetInteger("x_dir"), animator.GetInteger("y_dir"), torch.rotation, torch.localPosition));
    }

    /// <summary>
    /// Turn 2 is the last of three points, yet the expected position is the default (0,0,0), not
    /// that point.
    /// </summary>
    [Fact]
    public void RestsPastTheLastStep() => Assert.Equal(new Vector3(), Clone(2).transform.position);
}
