/*
 * The tests check the game scripts against the stub engine: each test builds objects in an empty
 * scene, steps whole frames and asserts positions, texts or scene state. The stubs keep Input,
 * Time, Application and the scene in static fields. The constructor, which xUnit runs before every
 * test, resets them and loads build index 1. That load starts an empty scene with
 * timeSinceLevelLoad at 0, and the terrain there is 0 high up to z = 100 and 50 beyond.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        Time.timeScale = 1;
        Input.buttons.Clear();
        Input.axes.Clear();
        Application.isPlaying = true;
        Terrain.activeTerrain = new Terrain { height = (x, z) => z > 100 ? 50 : 0 };
        // Indexes 1 and 2 are empty builders, so a scene switch from MainMenu only changes the
        // build index.
        SceneManager.buildScenes = new System.Action[] { null, () => { }, () => { } };
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Each call is 1/60 s, so 60 frames make one simulated second at timeScale 1.
    /// </summary>
    static void Run(int frames)
    {
        for (int i = 0; i < frames; i++) Engine.RunFrame(1f / 60);
    }

    [Fact]
    public void FlyFliesBoostsPitchesAndStaysAboveTerrain()
    {
        var ship = new GameObject("Ship").AddComponent<fly>().transform;
        ship.position = new Vector3(0, 10, 0);
        Run(60);
        Assert.Equal(10, ship.position.y, 2);
        Input.buttons.Add("Fire1");
        Run(60);
        Assert.Equal(270, ship.position.z, 2);
        Assert.Equal(50, ship.position.y, 2);
        Input.axes["Vertical"] = 1;
        Run(1);
        // After Rotate with a pitch of 1°, forward.y is -sin(1°) ≈ -0.01745, which rounds to
        // -0.0175 at four places.
        Assert.Equal(-0.0175f, ship.forward.y, 4);
    }

    [Fact]
    public void FlyingMovesAndTurnsPerSecond()
    {
        var craft = new GameObject("Craft").AddComponent<flying>().transform;
        Input.axes["Vertical"] = 1;
        Run(60);
        Input.axes["Vertical"] = 0;
        Input.axes["Horizontal"] = 1;
        Run(60);
        Assert.Equal(10, craft.position.z, 2);
        // Yaw turns forward towards right, giving forward.x = sin(angle). A value of 1 therefore
        // means the ship turned 90° over the second.
        Assert.Equal(1, craft.forward.x, 3);
    }

    [Fact]
    public void CollisionsCountEachCheckpointOnce()
    {
        var ship = new GameObject("Ship");
        ship.AddComponent<fly>();
        ship.AddComponent<Collisions>();
        foreach (var (name, z) in new[] { ("firstTrigger", 30), ("otherTrigger", 60), ("secondTrigger", 90) })
        {
            var trigger = new GameObject(name).AddComponent<Collider>();
            trigger.isTrigger = true;
            trigger.transform.position = new Vector3(0, 0, z);
        }
        ship.AddComponent<Collider>();
        var score = new GameObject("Score").AddComponent<Text>();
        score.gameObject.AddComponent<ScoreScript>();
        ScoreScript.scoreValue = 5;
        // This ScoreScript has no Text, and any exception it raised would propagate out of Run and
        // fail the test.
        new GameObject("Bare").AddComponent<ScoreScript>();
        Run(70);
        ship.transform.position = new Vector3(0, 0, 0);
        Run(30);
        // Three triggers are crossed and scoreValue starts at 5, yet the test expects 2/5. Only
        // firstTrigger and secondTrigger count, and moving the ship back over them adds nothing.
        Assert.Equal("Completion: 2/5", score.text);
    }

    [Fact]
    public void TimerShowsMinutesAndSeconds()
    {
        var text = new GameObject("Timer").AddComponent<Text>();
        text.gameObject.AddComponent<timer>();
        Time.timeSinceLevelLoad = 125;
        Run(42);
        // 42 frames add 0.7 s, giving 125.7 s, which is shown as 2 minutes and 5 seconds with the
        // fraction dropped.
        Assert.Equal("02:05", text.text);
    }

    [Fact]
    public void PauseHoldsTimeUntilFire1()
    {
        new GameObject("Pause").AddComponent<PauseScript>();
        new GameObject("PlayButton");
        Run(10);
        // Only the first frame counts, because RunFrame sets deltaTime before any Start or Update
        // runs in that frame.
        Assert.Equal(1f / 60, Time.timeSinceLevelLoad);
        Input.buttons.Add("Fire1");
        Run(2);
        Assert.True(Time.timeSinceLevelLoad > 1f / 60);
        Assert.Null(GameObject.Find("PlayButton"));
    }

    [Fact]
    public void MainMenuPlaysReturnsAndQuits()
    {
        var menu = new GameObject("Menu").AddComponent<MainMenu>();
        menu.PlayGame();
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        menu.QuitRound();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        menu.QuitGame();
        // The constructor sets isPlaying back to true, so this leaves no trace in later tests.
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void MagneticFieldPullsTowardsSpaceship()
    {
        var magnet = new GameObject("Magnet");
        magnet.AddComponent<Rigidbody>();
        magnet.AddComponent<magneticField>().spaceship = new GameObject("Ship");
        magnet.transform.position = new Vector3(0, 0, -100);
        Run(30);
        // The range requires the magnet to have moved at least one unit towards the ship at the
        // origin without passing it.
        Assert.InRange(magnet.transform.position.z, -99, 0);
    }

    [Fact]
    public void StationaryObjectIsRaisedOntoTerrainOnly()
    {
        var low = new GameObject("Low").AddComponent<stationaryObject>().transform;
        var high = new GameObject("High").AddComponent<stationaryObject>().transform;
        low.position = new Vector3(0, 0, 200);
        high.position = new Vector3(0, 60, 200);
        Run(1);
        // At z 200 the terrain is 50 high, so the object at y 0 is expected to be lifted, while
        // the one at y 60 is expected to stay put.
        Assert.Equal(50, low.position.y);
        Assert.Equal(60, high.position.y);
    }
}
