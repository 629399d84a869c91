/*
 * Drives four stand-alone components through the host's simulated frames, mouse and keys: a
 * slow-motion timer, a drag-to-launch ball, a swipe reader and a wheel. The checks read time
 * scale, velocity, swipe flags and a material value. Make builds each component and wires its
 * fields while the object is inactive. The pause flag on Menus is static, so the tests that set it
 * put it back to false before they return.
 */
using UnityEngine;
using Xunit;

/// <summary>Components that stand in no scene of the game, each on an object made the way a scene would hold it.</summary>
public class ControlsTests : Harness
{
    /// <summary>
    /// The object stays inactive while the component is added and wired. Unity defers Awake and
    /// OnEnable until SetActive(true), so both see the fields that wire has set, as they would on
    /// an object loaded with a scene.
    /// </summary>
    static T Make<T>(string name, System.Action<GameObject, T> wire) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        var component = go.AddComponent<T>();
        wire(go, component);
        go.SetActive(true);
        return component;
    }

    /// <summary>
    /// Tagged MainCamera so Camera.main resolves to it, and placed at z -10, the position the shake
    /// has to return to.
    /// </summary>
    static Transform Camera2D()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        return camera.transform;
    }

    [Fact]
    public void SlowMotionDropsTimeAndFramesBringItBackUnlessPaused()
    {
        Menus.isGamePaused = false;
        var time = Make<TimeManager>("TimeManager", (go, t) => { });
        time.DoSlowMotion();
        Assert.Equal(0.05f, Time.timeScale);
        // The expected 0.001 is 0.02 scaled by the same 0.05, compared to five places.
        Assert.Equal(0.001f, Time.fixedDeltaTime, 5);
        Host.Run(1f);
        // One second of frames brings the scale only part of the way back, so it is checked as a
        // range; a second second restores it to exactly 1.
        Assert.InRange(Time.timeScale, 0.5f, 0.6f);
        Host.Run(1f);
        Assert.Equal(1f, Time.timeScale);

        time.DoSlowMotion();
        // With the pause flag set, frames no longer raise the scale, so it stays at 0.05.
        Menus.isGamePaused = true;
        Host.Run(1f);
        Assert.Equal(0.05f, Time.timeScale);
        Menus.isGamePaused = false;
    }

    [Fact]
    public void AimLaunchesOnReleaseSlowsOnTriggersAndShakesOnTigerAndEye()
    {
        // Paused, so frames do not undo any slow motion the ball triggers, and the tiger check can
        // read exactly 0.05.
        Menus.isGamePaused = true;
        var camera = Camera2D();
        var shake = camera.gameObject.AddComponent<CameraShake>();
        var ball = Make<aim>("Ball", (go, a) =>
        {
            go.AddComponent<Rigidbody2D>();
            go.AddComponent<Collider2D>();
            a.timeManager = go.AddComponent<TimeManager>();
            a.cameraShake = shake;
            a.fireForce = 2f;
        });
        Host.Mouse(true, new Vector2(540, 960));
        Host.Step();
        Host.Mouse(true, new Vector2(540 + 96, 960));
        Host.Step();
        // The release is (192, 192) from the press. Normalized that is (0.7071, 0.7071), and times
        // fireForce 2 it gives sqrt 2 on each axis, as the asserts expect. The expected value
        // depends only on the press and release points, not on the middle sample.
        Host.Mouse(false, new Vector2(540 + 192, 960 + 192));
        Host.Step();
        Assert.Equal(System.MathF.Sqrt(2f), ball.rigbody.velocity.x, 4);
        Assert.Equal(System.MathF.Sqrt(2f), ball.rigbody.velocity.y, 4);

        // Velocity is zeroed so the ball stays on the colliders placed over it next.
        ball.rigbody.velocity = Vector2.zero;
        var death = new GameObject("Death") { tag = "Death" };
        death.AddComponent<Collider2D>();
        death.transform.position = ball.transform.position;
        // An overlap with "Death" leaves the time scale at 1; only the "Tiger" overlap below slows
        // time and moves the camera.
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
        var tiger = new GameObject("Tiger") { tag = "Tiger" };
        tiger.AddComponent<Collider2D>();
        tiger.transform.position = ball.transform.position;
        Host.Step();
        Assert.Equal(0.05f, Time.timeScale);
        Assert.NotEqual(0f, camera.localPosition.x);
        // After 120 frames the shake has ended and the camera is back at its start.
        Steps(120);
        Assert.Equal(new Vector3(0, 0, -10), camera.localPosition);
        Menus.isGamePaused = false;
    }

    /// <summary>
    /// The cases put the threshold between an (80, 80) drag, which sets nothing, and (100, 100),
    /// which sets up. With equal axes the vertical flag wins, and (200, 10) reads as right despite
    /// its small vertical part.
    /// </summary>
    [Theory]
    [InlineData(200, 10, "right")]
    [InlineData(-200, 10, "left")]
    [InlineData(100, 100, "up")]
    [InlineData(-100, -100, "down")]
    [InlineData(80, 80, "")]
    public void ASwipePastTheDeadzoneSetsOneDirectionForOneFrame(float dx, float dy, string direction)
    {
        var swipe = Make<Swipe>("Swipe", (go, s) => { });
        Host.Mouse(true, new Vector2(500, 500));
        Host.Step();
        Host.Mouse(true, new Vector2(500 + dx, 500 + dy));
        Host.Step();
        // On the frame after the move exactly one flag is set, or none in the empty case.
        var flags = new[] { (swipe.SwipeLeft, "left"), (swipe.SwipeRight, "right"), (swipe.SwipeUp, "up"), (swipe.SwipeDown, "down") };
        foreach (var (set, name) in flags) Assert.Equal(name == direction, set);
        // One more frame clears every flag, even though the mouse is still held at the moved
        // point.
        Host.Step();
        Assert.False(swipe.SwipeLeft || swipe.SwipeRight || swipe.SwipeUp || swipe.SwipeDown);
    }

    [Fact]
    public void TheArrowKeysSpinTheWheelAndTheMotionAmountIsClamped()
    {
        // The id is looked up by the same name the wheel's material float is read with below.
        int id = Shader.PropertyToID("_MotionAmount");
        var wheel = Make<ExampleWheelController>("Wheel", (go, w) =>
        {
            go.AddComponent<Rigidbody>();
            w.acceleration = 600f;
            w.motionVectorRenderer = go.AddComponent<MeshRenderer>();
        });
        // Holding the up arrow for two frames gives a nonzero amount below the 0.25 cap. After a
        // second it sits at the cap, and a second of the down arrow drives it to -0.25.
        Host.Key(KeyCode.UpArrow, true);
        Host.Step();
        Host.Step();
        float amount = wheel.motionVectorRenderer.material.GetFloat(id);
        Assert.InRange(amount, 0.05f, 0.25f);
        Host.Run(1f);
        Assert.Equal(0.25f, wheel.motionVectorRenderer.material.GetFloat(id));
        Host.Key(KeyCode.UpArrow, false);
        Host.Key(KeyCode.DownArrow, true);
        Host.Run(1f);
        Assert.Equal(-0.25f, wheel.motionVectorRenderer.material.GetFloat(id));
    }
}
