/*
 * Drives the scene Scene.Load builds with the trigger and method messages the Play host sends,
 * then asserts on fields and active flags. xUnit makes a new instance per test, so the constructor
 * clears PlayerPrefs, releases button 0 and sets deltaTime before loading. Reload runs one frame
 * and loads again, which is how tests check what outlasts a load.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, then the rules the jobs rest on, each run through the scene
/// that examples/Play builds. The engine's state is static, so the tests share one class and run
/// one at a time.
/// </summary>
public class JobTests
{
    List<GameObject> scene;

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Input.mouseButtons[0] = false;
        Time.deltaTime = 0.02f;
        scene = Scene.Load();
    }

    /// <summary>
    /// Returns null for an unknown name, so a misspelled name fails the test with a
    /// NullReferenceException at the next member access.
    /// </summary>
    GameObject O(string name) => scene.Find(o => o.name == name);

    MoneySave Money => O("MoneySave").GetComponent<MoneySave>();

    void Enter(string zone, string other) => O(zone).SendMessage("OnTriggerEnter", O(other).GetComponent<Collider>());

    void Exit(string zone, string other) => O(zone).SendMessage("OnTriggerExit", O(other).GetComponent<Collider>());

    /// <summary>
    /// The frame lets MoneySave and Udar write their fields to PlayerPrefs, which the new scene's
    /// Awake reads back.
    /// </summary>
    void Reload()
    {
        Scene.Frame(scene);
        scene = Scene.Load();
    }

    void AssertInactive(params string[] names) => Assert.All(names, name => Assert.False(O(name).activeSelf, name));

    [Fact]
    public void MountPromptShowsOnlyWhileThePlayerIsInside()
    {
        // sit is made by the Load wiring and starts hidden; only the Player-tagged collider shows
        // or hides it, as the Car calls show.
        AssertInactive("sit");
        Enter("Horse", "Car");
        AssertInactive("sit");
        Enter("Horse", "Player");
        Assert.True(O("sit").activeSelf);
        Exit("Horse", "Car");
        Assert.True(O("sit").activeSelf);
        Exit("Horse", "Player");
        AssertInactive("sit");
    }

    [Fact]
    public void Mission1PaysAndStaysDoneAfterLoad()
    {
        Enter("Mission1", "Car");
        Assert.True(O("InfoPanel").activeSelf);
        Exit("Mission1", "Car");
        AssertInactive("InfoPanel");
        O("Mission1").SendMessage("StartMission");
        Assert.True(Money.indpanel);
        Assert.True(O("Arrow").activeSelf);
        Enter("Player", "Checkpoint");
        Assert.Equal(1, O("Player").GetComponent<Point>().point);
        O("Mission1").SendMessage("GetReward1");
        // A payout of 20000 marks mis1 done, ends the run, and resets the checkpoint count to 0.
        Assert.Equal((20000, 1, false), (Money.pox, Money.mis1, Money.indpanel));
        Assert.True(O("AudioEffect").GetComponent<AudioSource>().played);
        Assert.Equal(0, O("Player").GetComponent<Point>().point);
        AssertInactive("Arrow", "CheckpointPanel", "CheckpointText", "CheckpointController", "Mission1", "Sign1");
        Reload();
        Assert.Equal((20000, 1), (Money.pox, Money.mis1));
        AssertInactive("Mission1", "Sign1");
    }

    [Fact]
    public void Mission2PaysAndStaysDoneAfterLoad()
    {
        O("Mission2").SendMessage("StartMission");
        O("Mission2").SendMessage("GetReward2");
        // Mission 2 also pays 20000 and leaves mis1 at 0, so after Reload only Mission2 and its
        // sign stay hidden.
        Assert.Equal((20000, 0, 1), (Money.pox, Money.mis1, Money.mis2));
        Reload();
        AssertInactive("Mission2", "Sign2");
        Assert.True(O("Mission1").activeSelf);
    }

    [Fact]
    public void InfoPanelStaysShutForOtherTagsAndWhileAMissionRuns()
    {
        Enter("Mission1", "Player");
        Enter("Missions", "Player");
        AssertInactive("InfoPanel");
        O("Mission2").SendMessage("StartMission");
        Enter("Mission1", "Car");
        Enter("Mission2", "Car");
        AssertInactive("InfoPanel");
    }

    [Fact]
    public void MissionsPaysEachAndBringsBackOnlyZonesNotDone()
    {
        var missions = O("Missions");
        // Pay adds up: 25000 for mission 2, plus 20000 for mission 1 makes 45000, plus 25000 for
        // mission 3 makes 70000.
        missions.SendMessage("StartMission");
        AssertInactive("Mission1", "Mission2", "Mission3");
        missions.SendMessage("GetReward2");
        Assert.Equal((25000, 1), (Money.pox, Money.mis2));
        Assert.True(O("Mission1").activeSelf && O("Mission3").activeSelf);
        AssertInactive("Mission2", "Sign2");
        missions.SendMessage("StartMission");
        missions.SendMessage("GetReward1");
        Assert.Equal((45000, 1), (Money.pox, Money.mis1));
        Assert.True(O("Mission3").activeSelf);
        AssertInactive("Mission1", "Mission2", "Sign1");
        missions.SendMessage("StartMission");
        missions.SendMessage("GetReward3");
        Assert.Equal((70000, 1), (Money.pox, Money.mis3));
        AssertInactive("Mission1", "Mission2", "Mission3", "Sign3");
        Reload();
        AssertInactive("Mission3", "Sign3");
    }

    [Fact]
    public void RotatorTurnsByDegreesPerSecondTimesDeltaTime()
    {
        Time.deltaTime = 0.5f;
        Scene.Frame(scene);
        // Half a second gives (7.5, 15, 22.5), so the rates are 15, 30 and 45 degrees per second.
        Assert.Equal(new Vector3(7.5f, 15, 22.5f), O("Rotator").transform.eulerAngles);
    }

    [Fact]
    public void StrikeKillsTheAnimalAndItIsDestroyedAfterLoad()
    {
        Enter("BoarCub", "Player");
        Input.mouseButtons[0] = true;
        // Udar reads the button only in Update, so a frame must pass before the Sword enters, or
        // har stays false.
        Scene.Frame(scene);
        Enter("Boar", "Sword");
        var chase = O("BoarCub").GetComponent<NavMeshTrig>();
        Assert.Equal("died", O("Boar").GetComponent<Animator>().trigger);
        Assert.Equal((0, false), (chase.ind, chase.aa));
        AssertInactive("BoarCub", "BoarSlider");
        Assert.Equal(1, O("Player").GetComponent<Udar>().boar);
        Reload();
        Assert.True(O("Boar").destroyed);
        Assert.False(O("Bear").destroyed);
    }

    [Fact]
    public void NothingIsRecordedWithoutAStrikeOrForATagNotListed()
    {
        // With no frame since the constructor released the button, har is false and the Bear gets
        // no trigger.
        Enter("Bear", "Sword");
        Assert.Null(O("Bear").GetComponent<Animator>().trigger);
        Input.mouseButtons[0] = true;
        Scene.Frame(scene);
        // Retagged fox, the Wolf still dies but matches none of the eight flags, so all stay 0.
        O("Wolf").tag = "fox";
        Enter("Wolf", "Sword");
        Assert.Equal("died", O("Wolf").GetComponent<Animator>().trigger);
        var udar = O("Player").GetComponent<Udar>();
        Assert.All(new[] { udar.boar, udar.boar2, udar.bear, udar.bear2, udar.wolf, udar.wolf2, udar.stag, udar.stag2 }, flag => Assert.Equal(0, flag));
    }

    [Fact]
    public void ChaseStartsOnlyForThePlayerAndHeadsForThePlayer()
    {
        var chase = O("StagCub").GetComponent<NavMeshTrig>();
        var agent = O("Stag").GetComponent<NavMeshAgent>();
        Enter("StagCub", "Car");
        Scene.Frame(scene);
        // A Car-tagged entry leaves the chase off and the destination at its default (0, 0, 0).
        Assert.Equal((0, false, default(Vector3)), (chase.ind, chase.aa, agent.destination));
        Enter("StagCub", "Player");
        Scene.Frame(scene);
        Assert.Equal((1, true), (chase.ind, chase.aa));
        // The frame after the Player enters sends the Stag toward (10, 0, 5), where Load placed
        // the player.
        Assert.Equal(O("Player").transform.position, agent.destination);
    }
}
