/*
 * Checks the game's camera scripts by building small scenes and driving the engine's frame loop,
 * 0.02 s a step, with Step and Run. Each test then checks the cameras' enabled flags, transforms
 * or the shared static flags. Where a camera must face its target, the test measures the angle
 * between the camera's z axis and the direction to the target.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
    static camerascript Director()
    {
        var director = Add<camerascript>("Cameras");
        director.camera1 = Add<Camera>("camera1");
        director.camera2 = Add<Camera>("camera2");
        director.cameraintro = Add<Camera>("cameraintro");
        return director;
    }

    /// <summary>
    /// Returns the angle in degrees between two directions. The dot product is clamped because
    /// rounding can push it just past ±1, where Acos gives NaN.
    /// </summary>
    static float Angle(Vector3 a, Vector3 b) =>
        (float)System.Math.Acos(System.Math.Clamp(System.Numerics.Vector3.Dot(a.normalized, b.normalized), -1, 1)) * Mathf.Rad2Deg;

    [Fact]
    public void camerascript_IntroForFiveSecondsThenCamera1()
    {
        var director = Director();
        Perso.debut = true;
        // Run(4.9f) steps 245 frames, and the last one sees Time.time at 4.88, just short of five
        // seconds. The 10 frames of Run(0.2f) then carry it past 5.
        Engine.Run(4.9f);
        Assert.True(director.cameraintro.enabled);
        Assert.False(director.camera1.enabled || director.camera2.enabled);
        Assert.True(CameraRelativeControl.pause);
        Engine.Run(0.2f);
        Assert.True(director.camera1.enabled);
        Assert.False(director.camera2.enabled || director.cameraintro.enabled);
        Assert.False(CameraRelativeControl.pause || Perso.debut);
    }

    [Fact]
    public void camerascript_FirstRaisedShotFlagWins()
    {
        var director = Director();
        Engine.Run(5.1f);
        // Both shot flags are raised in the same frame, so the asserted pose and camera2 show
        // which one is honoured. Lowering both hands control back to camera1.
        camerascript.cameraactive2 = camerascript.cameraactivebus = true;
        Engine.Step();
        Near(new Vector3(1.1f, 10.9f, 59.68f), director.transform.position);
        Near(new Vector3(50.61f, 59.56f, 4.34f), director.transform.eulerAngles);
        Assert.True(director.camera2.enabled);
        Assert.False(director.camera1.enabled);
        camerascript.cameraactive2 = camerascript.cameraactivebus = false;
        Engine.Step();
        Assert.True(director.camera1.enabled);
        Assert.False(director.camera2.enabled);
    }

    [Fact]
    public void Smoothfolow2_ClosesBehindAndAboveTheTarget()
    {
        var target = new GameObject("Target").transform;
        target.position = new Vector3(0, 0, 10);
        // A yaw of 90 turns the target's z axis from (0, 0, 1) to (1, 0, 0), so behind it lies
        // toward -x, as the expected (-1.8, 3, 10) shows.
        target.eulerAngles = new Vector3(0, 90, 0);
        var follow = Add<Smoothfolow2>("Camera");
        follow.target = target;
        Engine.Run(3);
        Near(new Vector3(-1.8f, 3, 10), follow.transform.position);
        Assert.True(Angle(follow.transform.rotation * new Vector3(0, 0, 1), target.position - follow.transform.position) < 0.5f);
    }

    [Theory]
    [InlineData(true, true)]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void Smoothfolow2_TurnsAllTheWayInAFrameOnlyWhileTheAnimationChangesOrUnsmoothed(bool changeanim, bool smoothRotation)
    {
        var target = new GameObject("Target").transform;
        target.position = new Vector3(10, 0, 0);
        var follow = Add<Smoothfolow2>("Camera");
        (follow.target, follow.smoothRotation, Perso.changeanim) = (target, smoothRotation, changeanim);
        // After a single frame the camera should already face the target only when changeanim is
        // set or smoothing is off. Otherwise it is still turning.
        Engine.Step();
        float left = Angle(follow.transform.rotation * new Vector3(0, 0, 1), target.position - follow.transform.position);
        Assert.Equal(changeanim || !smoothRotation, left < 0.5f);
    }

    [Fact]
    public void cameralookat_SettlesBehindTheTargetsNewHeading()
    {
        var target = new GameObject("Target").transform;
        var camera = Add<cameralookat>("Camera");
        camera.target = target;
        Engine.Run(1);
        // The first second lets the camera settle. The target then moves to x 10 facing +x, so the
        // expected x of 5 is 5 units behind it.
        target.position = new Vector3(10, 0, 0);
        target.eulerAngles = new Vector3(0, 90, 0);
        Engine.Run(3);
        Near(new Vector3(5, 0, 0), camera.transform.position);
        Near(new Vector3(0, 90, 0), camera.transform.eulerAngles, 0.5f);
    }

    [Fact]
    public void CameraCollision_ComesInFrontOfAnObstacleAndBackOutWhenClear()
    {
        var rig = new GameObject("Rig").transform;
        var camera = new GameObject("Camera").transform;
        camera.parent = rig;
        camera.localPosition = new Vector3(0, 0, -10);
        camera.gameObject.AddComponent<CameraCollision>().maxDistance = 10;
        var box = Add<Collider>("Box");
        // A box of size 2 at z -5 spans z -6 to -4. Its face nearest the rig is at -4, and the
        // expected -3.6 keeps the camera 0.4 in front of it.
        box.transform.position = new Vector3(0, 0, -5);
        box.size = new Vector3(2, 2, 2);
        Engine.Run(2);
        Near(new Vector3(0, 0, -3.6f), camera.localPosition);
        // Physics.Linecast skips trigger colliders, so the path is clear again and the camera goes
        // back to its full -10.
        box.isTrigger = true;
        Engine.Run(2);
        Near(new Vector3(0, 0, -10), camera.localPosition);
    }
}
