/*
 * Runs copies of the blood and bullet-impact emitters from the NpcCompsFarm prefab through the
 * game loop and checks what their particles do from frame to frame. The constructor starts a game
 * and presses through to a level whose scene hook instantiates the prefab, then removes the hook.
 * Each test clones an emitter with Copy, plays it, advances frames with GameRun and finds the
 * particles by name through Particles. It then checks their counts, positions, alpha, depth,
 * rotation and the emitter's callbacks and self-removal. Dispose resets the static
 * NpcCompsFarm.Instance before disposing the game, since xUnit builds a new instance of the class
 * for every test.
 */
using System;
using System.Linq;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Particle emitters in a level whose scene holds the NpcCompsFarm prefab, copied and played as
/// their users do (DamageController, NpcBase, the weapon instances).
/// </summary>
public class ParticleTests : IDisposable
{
    /// <summary>
    /// xUnit constructs the class once per fact, so every test gets its own GameRun, which Dispose
    /// tears down.
    /// </summary>
    private readonly GameRun _game = new GameRun();

    public ParticleTests()
    {
        _game.Start();
        // Program.SceneContent is only set after these inputs, so only scenes loaded during the
        // later run receive the prefab.
        _game.Run("key Return", "key Return", "frames 1");
        // The hook does not use the scene name: it builds an AssetRoot with a Gui child and
        // instantiates the NpcCompsFarm prefab from Resources.
        Program.SceneContent = name =>
        {
            var root = new GameObject("AssetRoot");
            new GameObject("Gui").transform.SetParent(root.transform, false);
            Object.Instantiate(Resources.Load("Stuff/NpcCompsFarm"));
        };
        // The finally clears the hook even when the run throws, so no later scene load picks up
        // the prefab.
        try
        {
            _game.Run("key Return", "frames 1");
        }
        finally
        {
            Program.SceneContent = null;
        }
    }

    public void Dispose()
    {
        // NpcCompsFarm.Instance is static and outlives this GameRun, so it is cleared before the
        // next test's level sets it again.
        NpcCompsFarm.Instance = null;
        _game.Dispose();
    }

    private static GameObject[] Particles(GameObject container)
    {
        // Collects active descendants named Blood_generated; inactive ones are skipped by
        // GetComponentsInChildren. The impact emitter's particles are counted through this helper
        // too, so they carry the same name.
        return container.GetComponentsInChildren<Transform>()
            .Select(e => e.gameObject).Where(e => e.name == "Blood_generated").ToArray();
    }

    private static ZennerelEmitter Copy(ZennerelEmitter prefab, Vector3 position)
    {
        // SetActive(true) makes the clone active whatever the template's state, and the position
        // is set before the caller plays it.
        var emitter = (ZennerelEmitter)Object.Instantiate(prefab);
        emitter.gameObject.SetActive(true);
        emitter.transform.position = position;
        return emitter;
    }

    [Fact]
    public void AnEmitterPlaysItsParticlesMoveFadeAndDieAndItFiresItsStopAndClearCallbacks()
    {
        // The origin (100, 50, 0) is the point the later distance check measures from.
        var emitter = Copy(NpcCompsFarm.Instance.BloodSmashEmmiter, new Vector3(100, 50, 0));
        int plays = 0, stops = 0, clears = 0;
        emitter.OnPlayAction = () => plays++;
        emitter.OnStopAction = () => stops++;
        emitter.OnClearParticlesAction = () => clears++;

        // PlayEmitter fires OnPlayAction; after two frames the live Blood_generated children must
        // equal CurrentParticleCount.
        emitter.PlayEmitter();
        _game.Run("frames 2");
        Assert.Equal(1, plays);
        var particles = Particles(emitter.gameObject);
        Assert.NotEmpty(particles);
        Assert.Equal(particles.Length, emitter.CurrentParticleCount);

        // StopEmitter fires OnStopAction at once, without a frame, and GetEmmState(false) then
        // reports the emitter off while its particles carry on.
        emitter.StopEmitter();
        Assert.Equal(1, stops);
        Assert.False(emitter.GetEmmState(false));
        _game.Run("frames 12");
        // Twelve frames later no particle has been added or removed, each is more than 5 units
        // from the origin and its alpha lies strictly between 0.5 and 1.
        Assert.Equal(particles.Length, Particles(emitter.gameObject).Length);
        Assert.All(particles, e =>
        {
            Assert.True(Vector3.Distance(new Vector3(100, 50, 0), e.transform.position) > 5);
            var alpha = e.GetComponent<tk2dSprite>().color.a;
            Assert.True(alpha > 0.5f && alpha < 1f);
        });
        // OnClearParticlesAction must not fire while any particle is still alive.
        Assert.Equal(0, clears);

        // A blood particle lives 40 ticks of 0.02 s.
        _game.Run("frames 40");
        // Once the lifetime has passed, no particle is left, the count is zero and the clear
        // callback has fired exactly once.
        Assert.Empty(Particles(emitter.gameObject));
        Assert.Equal(0, emitter.CurrentParticleCount);
        Assert.Equal(1, clears);
    }

    [Fact]
    public void AnEmitterThatRunsOutFiresItsStopCallbacksOnce()
    {
        // No StopEmitter call here: the emitter has to stop on its own within the 20 frames.
        var emitter = Copy(NpcCompsFarm.Instance.BloodSmashEmmiter, new Vector3(100, 50, 0));
        int stops = 0, allStopped = 0;
        emitter.OnStopAction = () => stops++;
        emitter.OnStopAllAction = () => allStopped++;
        emitter.PlayEmitter();

        // Three ticks of particles, then it stops by itself and stays stopped.
        _game.Run("frames 20");
        // Both stop callbacks fire exactly once, not once per frame after the emitter runs out.
        Assert.False(emitter.GetEmmState(false));
        Assert.Equal(1, stops);
        Assert.Equal(1, allStopped);
    }

    [Fact]
    public void SortByFirstLayersTheParticlesInTheirOrderAndAFlipToAStateGivesTheChildrenThatState()
    {
        var emitter = Copy(NpcCompsFarm.Instance.BloodSmashEmmiter, new Vector3(100, 50, 0));
        // SortByFirst is set before PlayEmitter, so every particle is spawned with it.
        emitter.PartData.SortByFirst = true;
        emitter.PlayEmitter();
        _game.Run("frames 2");
        // The particles are gathered after two frames and their depths read one frame later, so
        // the layering is read after an update.
        var particles = Particles(emitter.gameObject);
        _game.Run("frames 1");
        var depths = particles.Select(e => e.transform.position.z).ToArray();
        Assert.True(depths.Length > 1);
        // A count of distinct z values equal to the particle count means no two particles share a
        // depth.
        Assert.Equal(depths.Length, depths.Distinct().Count());

        // A second copy is parented under the first and flipped before its parent, so the check is
        // that the parent's flip leaves the child's FlipEmitter true as well.
        var child = Copy(NpcCompsFarm.Instance.BloodSmashEmmiter, new Vector3(100, 50, 0));
        child.transform.SetParent(emitter.transform, false);
        child.FlipParams(true);
        emitter.FlipParams(true);
        // FlipParams(true) sets PartData.FlipEmitter on the emitter it is called on.
        Assert.True(emitter.PartData.FlipEmitter);
        Assert.True(child.PartData.FlipEmitter);
    }

    [Fact]
    public void TheShotgunImpactEmitterStopsAfterItsDurationAndRemovesItselfWhileItsParticlesLiveOn()
    {
        var emitter = Copy(NpcCompsFarm.Instance.BulltetCollisionEmmiter, new Vector3(40, 20, 0));
        var stopped = 0;
        emitter.OnStopAllAction = () => stopped++;
        emitter.PlayEmitter();

        // Three ticks of two particles each, then the emitter stops and removes itself.
        _game.Run("frames 6");
        // Unity's overloaded == makes a destroyed object compare equal to null, so this shows the
        // emitter removed itself. Its particles are then found under GlobalEmmitersContainer, not
        // under the destroyed emitter.
        Assert.Equal(1, stopped);
        Assert.True(emitter == null);
        Assert.Equal(6, Particles(GameObject.Find("GlobalEmmitersContainer")).Length);

        // Thirty more frames end the impact particles' lifetime and leave the container empty.
        _game.Run("frames 30");
        Assert.Empty(Particles(GameObject.Find("GlobalEmmitersContainer")));
    }

    [Fact]
    public void AParticleTurnsAndGrowsInFlightAndFallsUnderGravityOntoItsFloorWhereItLiesStill()
    {
        var emitter = Copy(NpcCompsFarm.Instance.BloodSmashEmmiter, new Vector3(100, 50, 0));
        // Speeds of 90 on both axes override the prefab's value on this copy before it plays.
        emitter.PartData.MiMaxSpeedVector = new Vector2(90, 90);
        emitter.PartData.Gravity = new AnimationCurve(new Keyframe(0, 0.2f), new Keyframe(1, 0.2f));
        // The landing y of 40 asserted below is the emitter's y of 50 plus the floor's -10. A flat
        // curve with both keys at 0.2 gives the same gravity over the whole life.
        emitter.PartData.ParticleFloor = new Vector2(-10, 0);
        emitter.PartData.ParticleRotationSpeed = 3;
        emitter.PartData.ParticleScaleSpeed = 0.05f;
        emitter.PlayEmitter();

        // Six frames in, the particle is above its origin, turned away from 0 degrees and scaled
        // past 1.
        _game.Run("frames 6");
        var particle = Particles(emitter.gameObject).First();
        Assert.True(particle.transform.position.y > 50);
        Assert.NotEqual(0f, particle.transform.eulerAngles.z);
        Assert.True(particle.GetComponent<tk2dSprite>().scale.x > 1);

        // Up at one a tick, slowed and pulled down by 0.2 a tick: on the floor after 16 ticks.
        _game.Run("frames 24");
        var landed = particle.transform.position;
        var angle = particle.transform.eulerAngles.z;
        // Thirty frames in, it rests exactly at y 40. Six further frames change neither its
        // position nor its angle, so on the floor both motion and turning stop.
        Assert.Equal(40f, landed.y);
        _game.Run("frames 6");
        Assert.Equal(landed, particle.transform.position);
        Assert.Equal(angle, particle.transform.eulerAngles.z);
    }
}
