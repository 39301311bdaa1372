/*
 * Drives Scene with the same text commands the console reads and checks the outcome through
 * Scene's helpers and the engine's state. xUnit builds a new SceneTests, and so a new Scene, for
 * every test; that clears Engine.Objects and runs one frame, but Time keeps counting across tests,
 * so timing checks work from Time.frameCount rather than fixed frame numbers. Parallel runs are
 * turned off because every test shares that static engine.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    readonly Scene scene = new();

    /// <summary>
    /// A command that Scene.Run refuses fails the test, so each step is checked as well as the
    /// final asserts.
    /// </summary>
    void Run(params string[] lines) => Assert.All(lines, line => Assert.True(scene.Run(line)));

    /// <summary>
    /// Press and release both land before the same frame, so each repeat aims and throws inside one
    /// Engine.Frame.
    /// </summary>
    void Throw(int times) => Run(Enumerable.Repeat(new[] { "press Fire2", "release Fire2", "frames 1" }, times).SelectMany(c => c).ToArray());

    static GameObject[] Emitters => [SonarSpawner.m_LargePulse, SonarSpawner.m_SmallPulse, SonarSpawner.m_Outline];

    [Fact]
    public void EmittersAreClonedFromThePrefabsWhenTheSceneStarts()
    {
        // Where keeps only registered objects, and the prefabs built in the Scene constructor
        // never are, so all three names appear only if the emitters are registered copies.
        Assert.Equal(["LargePulse", "SmallPulse", "Outline"], Emitters.Where(Engine.Objects.Contains).Select(o => o.name));
    }

    [Fact]
    public void Fire1PulsesAtThePlayerOnceInFourSeconds()
    {
        // Each press is seen in the next frame, so the second comes 39 frames, 3.9 seconds, after
        // the first; one 400-particle pulse and one sound show it was ignored.
        Run("move 3 4", "press Fire1", "frames 39", "press Fire1", "frames 1");
        Assert.Equal(Enumerable.Repeat(new Vector3(3, 4, 0), 400), Scene.Particles(SonarSpawner.m_LargePulse));
        Assert.Equal(1, scene.Player.GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void Fire2AimsThenThrowsOneOfThreeGranadesTowardTheCursor()
    {
        // With the camera at (0,0,-10), the player at (2,1) sits at screen (500,350), so the
        // cursor is 100 pixels straight above it.
        Run("mouse 500 450", "press Fire2", "frames 1");
        Assert.True(scene.ArrowPivot.activeSelf);
        Assert.Equal(-MathF.PI / 2, Scene.Angle(scene.ArrowPivot.transform), 4);
        Run("release Fire2", "frames 1");
        var granade = Assert.Single(Scene.Granades());
        // The granade starts one unit above the player, at (2,2), with velocity (0,3), and the
        // arrow hides.
        Assert.Equal((false, new Vector3(2, 2, 0), new Vector2(0, 3)), (scene.ArrowPivot.activeSelf, granade.transform.position, granade.GetComponent<Rigidbody2D>().velocity));
        // Three granades are out after these throws, so the next aim shows no arrow.
        Throw(2);
        Run("press Fire2", "frames 1");
        Assert.False(scene.ArrowPivot.activeSelf);
    }

    [Fact]
    public void SpikeSendsThePlayerBackToTheCheckpointAndResetsTheRest()
    {
        Throw(1);
        Run("move 5 5", "touch checkpoint", "move 8 8", "press Fire1", "frames 15", "hit 1 1 2 2", "touch spike");
        Assert.Equal(new Vector3(5, 5, 0), scene.Player.transform.position);
        Assert.Empty(Emitters.SelectMany(Scene.Particles));
        // Three new throws giving exactly three granades shows the spike removed the earlier one.
        Throw(3);
        Assert.Equal(3, Scene.Granades().Length);
    }

    [Fact]
    public void EverySecondHitLeavesAnOutline()
    {
        // Outlines come from the second hit (2,2) and the fourth (4,4); after the frame, the fifth
        // hit (5,5) is read alone and, being odd, adds none.
        Run("hit 1 1 2 2 3 3 4 4", "frames 1", "hit 5 5");
        Assert.Equal([new Vector3(2, 2, 0), new Vector3(4, 4, 0)], Scene.Particles(SonarSpawner.m_Outline));
    }

    [Fact]
    public void GranadePulsesEvery15thFrameWithFewerParticlesDownToTen()
    {
        Throw(1);
        // Runs up to the next multiple of 15: from frame 37 that is 15 - 7 = 8 frames, reaching
        // 45; at an exact multiple it runs a full 15.
        Run($"frames {15 - Time.frameCount % 15}");
        var source = Assert.Single(Scene.Granades()).GetComponent<AudioSource>();
        Assert.Equal((100, 1f), (Scene.Particles(SonarSpawner.m_SmallPulse).Length, source.volume));
        // The 690 frames hold 46 more pulses, 47 in all; the 46 counts from 100 down to 10 sum to
        // 46 × 110 / 2 = 2530, and the 47th adds 10 more.
        Run("frames 690");
        // 100 + 98 + ... + 12 + 10, then 10 again
        Assert.Equal((2540, 0.1f, 47), (Scene.Particles(SonarSpawner.m_SmallPulse).Length, source.volume, source.plays));
    }

    [Fact]
    public void WallsMoveFromTheStartOrOnThePlayersTouch()
    {
        // A collider from an untagged object that is not the player leaves Wall still.
        scene.Wall.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        Assert.Equal((false, true), (Scene.Moving(scene.Wall), Scene.Moving(scene.MovingWall)));
        Run("touch wall");
        Assert.True(Scene.Moving(scene.Wall));
    }

    [Fact]
    public void CameraKeepsItsOffsetFromThePlayer()
    {
        // The camera started (-2,-1,-10) from the player, so moving to (7,-3) puts it at
        // (5,-4,-10).
        Run("move 7 -3", "frames 1");
        Assert.Equal(new Vector3(5, -4, -10), scene.Camera.transform.position);
    }

    [Fact]
    public void DroneHeadFollowsTheDirectionFromThePlayer()
    {
        // Head stays at (10,0), so from the player at (20,5) the direction is (-10,-5).
        Run("move 20 5", "frames 1");
        Assert.Equal(MathF.Atan2(-5, -10), Scene.Angle(scene.Head.transform), 4);
    }
}
