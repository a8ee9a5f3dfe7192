/*
 * Tests the effect helper components. Each test builds objects with World.Obj, adds a component,
 * advances game time with Host.Step or Host.Run, and then checks the resulting transforms, whether
 * objects still exist or are active, and whether the particle systems are playing.
 */
using UnityEngine;
using Xunit;

public class EffectsTests
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test starts from a fresh
    /// world.
    /// </summary>
    public EffectsTests() { World.New(); }

    [Fact]
    public void AutoRotatorsTurnBySpeedTimesTimeAndTranslateMovesAlongItsAxis()
    {
        GameObject a = World.Obj("fx1");
        a.AddComponent<CFX_AutoRotate>().rotation = new Vector3(0, 0, 90);
        GameObject b = World.Obj("fx2");
        b.AddComponent<CFX2_AutoRotate>();
        GameObject c = World.Obj("fx3", 1, 2);
        c.AddComponent<CFX_Demo_Translate>();
        // This is one second of game time, so a, turning at 90 degrees a second about z, should
        // reach z = 90.
        Host.Run(1f);
        Assert.Equal(90f, a.transform.eulerAngles.z, 2);
        // b is left with its own settings, so this value pins down how far those settings turn it
        // in one second.
        Assert.Equal(40f, b.transform.eulerAngles.y, 2);
        // A random turn about z only, then 30 units a second along the local z axis.
        Assert.True(Vector3.Distance(new Vector3(1, 2, 30), c.transform.position) < 1e-3f);
        Assert.Equal(0f, c.transform.eulerAngles.x, 3);
        Assert.Equal(0f, c.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void AutodestructWhenNoChildrenWaitsForTheLastChild()
    {
        GameObject parent = World.Obj("burst");
        GameObject child = World.Obj("spark", 0, 0, parent.transform);
        parent.AddComponent<CFX_AutodestructWhenNoChildren>();
        Host.Step();
        // Comparing with null tests whether the object has been destroyed, so after one step with
        // a child present the parent must still exist.
        Assert.True(parent != null);
        Object.Destroy(child);
        Host.Step();
        Host.Step();
        Assert.True(parent == null);
    }

    [Fact]
    public void AutoDestructShurikenActsOnceAllItsParticlesAreDone()
    {
        GameObject kept = World.Obj("kept");
        GameObject child = World.Obj("child", 0, 0, kept.transform);
        child.AddComponent<ParticleSystem>().duration = 2f;
        kept.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        GameObject gone = World.Obj("gone");
        gone.AddComponent<CFX_AutoDestructShuriken>();
        // gone has no particle system and must outlive 0.9 s but be gone by 1.6 s. kept waits for
        // its child's 2 s system, so it is still active at 1.6 s and inactive by 2.6 s.
        Host.Run(0.9f);
        Assert.True(gone != null);
        Host.Run(0.7f);
        Assert.True(gone == null);
        Assert.True(kept.activeSelf); // the child still plays
        Host.Run(1f);
        Assert.False(kept.activeSelf);
        // OnlyDeactivate only switches the object off, so it still exists after its particles end.
        Assert.True(kept != null);
    }

    [Fact]
    public void ShurikenThreadFixPlaysItsSystemsAgainAFrameLater()
    {
        GameObject go = World.Obj("fx");
        ParticleSystem ps = go.AddComponent<ParticleSystem>();
        ps.loop = true;
        GameObject child = World.Obj("child", 0, 0, go.transform);
        ParticleSystem cps = child.AddComponent<ParticleSystem>();
        cps.loop = true;
        go.AddComponent<CFX_ShurikenThreadFix>();
        Assert.False(ps.isPlaying);
        Assert.False(cps.isPlaying);
        // A single step is enough for both the object's own looping system and its child's to be
        // playing.
        Host.Step();
        Assert.True(ps.isPlaying);
        Assert.True(cps.isPlaying);
    }
}
