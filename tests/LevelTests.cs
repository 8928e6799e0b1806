/*
 * Checks the level scripts by building each level as the example does and playing its route. Build
 * resets the engine and the static flags before each level. Play advances a cursor through the
 * route, so each step runs once and in order. The assertions then read objects by name from
 * level.Objects and from the Cameras and Points lists. xUnit creates a new class instance per
 * test, so played starts at zero with each new level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts and GameManager keep static state: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the levels as the example builds them, through the scripts, and checks what each job does.
/// </summary>
public class LevelTests
{
    Level level;
    /// <summary>
    /// The index of the next route step to run.
    /// </summary>
    int played;

    void Build(int number, int characterIndex = 0)
    {
        // Drops the previous test's objects and coroutines; without it, their scripts would keep
        // receiving Update.
        Engine.Reset();
        // The flag is static, so a previous test's countdown would otherwise still be on.
        GameManager.isTimerActive = false;
        // Set before the level is built, because the route's Enter steps capture the selected car
        // then.
        goTomenu.characterIndex = characterIndex;
        level = new Level(number);
    }

    /// <summary>
    /// Plays the route on to the step whose text ends with "what", and that step too when through.
    /// </summary>
    void Play(string what, bool through = true)
    {
        // FindIndex returns the first matching step, or -1 when there is none; that fails the
        // assert, as does a step already played. In level 7, Play("FinishPoint", through: false)
        // runs steps 0 to 2 and stops before "Car0 enters FinishPoint".
        int index = level.Route.FindIndex(step => step.What.EndsWith(what));
        Assert.True(index >= played, what);
        while (played < index + (through ? 1 : 0))
            level.Step(played++);
    }

    /// <summary>
    /// Empty when no point is active.
    /// </summary>
    string Live() => string.Join(",", level.Points.Where(point => point.activeSelf).Select(point => point.name));

    static bool Control(GameObject car) => car.GetComponent<RCC_CarControllerV3>().canControl;

    [Theory]
    [InlineData(6, 150, true, "mission2")]
    [InlineData(7, 170, false, null)]
    [InlineData(8, 200, false, "mission2")]
    public void Setup_FillsTheMissionPanel_AndStartsTheCountdown(int number, float seconds, bool image2Shown, string image2Sprite)
    {
        Build(number);
        // One 0.1 s frame wakes and starts the scripts and runs one Update, so the countdown shows
        // its start value minus 0.1, such as 150 − 0.1 for level 6.
        Engine.RunFrame(0.1f);
        Assert.Equal("mission", level.Image.sprite.name);
        Assert.Equal("background", level.Backgroundimage.sprite.name);
        Assert.Equal("text", level.Txtimage.sprite.name);
        Assert.Equal(image2Shown, level.Image2.enabled);
        Assert.Equal(image2Sprite, level.Image2.sprite?.name);
        Assert.True(GameManager.isTimerActive);
        Assert.Equal(seconds - 0.1f, level.Manager.time, 3);
    }

    [Fact]
    public void Countdown_RunsByFrameTime_AndFailsTheLevelAtZero()
    {
        Build(7);
        // From 170, 100 frames bring the time to 160; 161 s more goes past zero, so the time
        // clamps to 0.
        Level.Run(10);
        Assert.Equal(160, level.Manager.time, 2);
        Level.Run(161);
        Assert.Equal(0, level.Manager.time);
        Assert.False(GameManager.isTimerActive);
        Assert.True(level.Manager.levelFailedPanel.activeSelf);
        Assert.False(level.Manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Countdown_StopTimerHoldsIt_StartTimerResumesIt_LevelCompleteEndsIt()
    {
        Build(8);
        // Level 8 starts at 200: 199 after 1 s, still 199 after 5 paused seconds, 198 after 1 s
        // resumed, and still 198 after 300 s once LevelComplete has stopped it.
        Level.Run(1);
        level.Manager.StopTimer();
        Level.Run(5);
        Assert.Equal(199, level.Manager.time, 2);
        level.Manager.StartTimer();
        Level.Run(1);
        Assert.Equal(198, level.Manager.time, 2);
        level.Manager.LevelComplete();
        Level.Run(300);
        Assert.Equal(198, level.Manager.time, 2);
        Assert.True(level.Manager.levelCompletePanel.activeSelf);
        Assert.False(level.Manager.levelFailedPanel.activeSelf);
    }

    [Fact]
    public void MissionDialog_HoldsTheCarAndTheCountdown_UntilTheMissionButton()
    {
        Build(6);
        // The first step's second takes the time to 149, and MissionBox's 3 s leave it there
        // because the dialog pauses the countdown; the button step's 2 s then bring it to 147.
        Play("MissionBox");
        Assert.False(MissionUI.instance.txtMission.enabled);
        Assert.False(Control(level.Car));
        Assert.Equal("cartoon", level.Objects["CartoonImage"].GetComponent<Image>().sprite.name);
        Assert.Equal("dialogue2", level.Objects["dialougetxt"].GetComponent<Image>().sprite.name);
        Assert.False(level.Objects["MissionCube"].activeSelf);
        Assert.True(level.Objects["MissionPanel"].activeSelf);
        Assert.Equal(149, level.Manager.time, 2);
        Play("mission button pressed");
        Assert.Equal(147, level.Manager.time, 2);
        Assert.False(level.Objects["MissionPanel"].activeSelf);
        Assert.True(Control(level.Car));
    }

    [Theory]
    [InlineData(6, "FirstPoint", "PickupScene", 90, true, "")]
    [InlineData(6, "SecondPoint", "DropScene", 90, true, "FinishPoint")]
    [InlineData(6, "FinishPoint", "FinalScene", 90, false, "")]
    [InlineData(7, "FirstPoint", "PickupScene", 180, true, "")]
    [InlineData(7, "FinishPoint", "DropPassenger", 180, true, "FinishPoint")]
    [InlineData(7, "FinishPoint2", "FinalScene", 90, true, "")]
    [InlineData(8, "SecondPoint", "PickupScene", 180, true, "")]
    [InlineData(8, "ThirdPoint", "SecondPassenger", 180, true, "FourthPoint")]
    [InlineData(8, "FourthPoint", "ThirdPassenger", 180, true, "LastPoint")]
    [InlineData(8, "LastPoint", "FinalScene", 90, false, "")]
    public void Stop_ParksAndLocksTheCar_AndPlaysItsScene(int number, string stop, string shown, float heading,
        bool removesMinimapItem, string live)
    {
        Build(number);
        Play(stop, through: false);
        // Control is forced back on, so a false value afterwards shows that this stop locked the
        // car, not an earlier step.
        level.Car.GetComponent<RCC_CarControllerV3>().canControl = true;
        Play(stop);
        var point = level.Objects[stop].transform;
        var car = level.Car.transform;
        // The car ends at the point's x and z, clear of Drive's 3-unit offset, at its own height
        // of 0.5.
        Assert.Equal((point.position.x, 0.5f, point.position.z), (car.position.x, car.position.y, car.position.z));
        Assert.Equal(heading, car.eulerAngles.y);
        Assert.Equal(0, car.GetComponent<Rigidbody>().velocity.z);
        Assert.False(Control(car.gameObject));
        Assert.True(level.Objects[shown].activeSelf);
        Assert.False(level.CarCamera.activeSelf);
        Assert.Single(level.Cameras, camera => camera.activeSelf);
        // live lists the points still active afterwards and is empty when none are.
        Assert.Equal(live, Live());
        Assert.Equal(!removesMinimapItem, point.GetComponent<bl_MiniMapItem>().enabled);
        // The stops that keep their minimap item hide the finish marker instead.
        if (level.Objects.TryGetValue("FinishMarker", out var marker))
            Assert.Equal(removesMinimapItem, marker.activeSelf);
    }

    [Fact]
    public void Stop_MovesAndLocksTheSelectedCar_AndLeavesTheOtherAlone()
    {
        // Car1 starts at x 4; after FirstPoint it is at x 50, FirstPoint's x, and locked, while
        // Car0 stays at x 0 with control on.
        Build(7, characterIndex: 1);
        Play("FirstPoint");
        var first = level.PlayerObject.transform.GetChild(0).gameObject;
        var second = level.PlayerObject.transform.GetChild(1).gameObject;
        Assert.Equal(50, second.transform.position.x);
        Assert.False(Control(second));
        Assert.Equal(0, first.transform.position.x);
        Assert.True(Control(first));
    }

    [Fact]
    public void Level7FinishPoint_MakesTheNextPointLiveAfter15s_AndIgnoresASecondEntry()
    {
        Build(7);
        Play("FinishPoint");
        // Play already ran this stop's 1 s, so 14.5 s have now passed and FinishPoint is still the
        // only live point; the second entry moves nothing, and 1 s more, 15.5 s in all, makes
        // FinishPoint2 live.
        Level.Run(13.5f);
        Assert.Equal("FinishPoint", Live());
        var car = level.Car;
        car.transform.position = new Vector3();
        level.Objects["FinishPoint"].GetComponent<Collider>().TriggerEnter(car.GetComponent<Collider>());
        Assert.Equal(0, car.transform.position.x);
        Level.Run(1);
        Assert.Equal("FinishPoint2", Live());
    }

    [Theory]
    [InlineData(6, "PickupPassenger", "SecondPoint")]
    [InlineData(6, "DropSpot", "FinishPoint")]
    [InlineData(7, "PickupPassenger", "FinishPoint")]
    [InlineData(8, "PickupPassenger", "ThirdPoint")]
    public void Handover_GivesTheCarBack_AndMakesTheDropPointLive(int number, string trigger, string live)
    {
        Build(number);
        Play(trigger);
        Assert.True(level.CarCamera.activeSelf);
        Assert.Single(level.Cameras, camera => camera.activeSelf);
        Assert.Equal(live, Live());
        Assert.True(Control(level.Car));
        Assert.False(level.Objects[trigger].activeSelf);
        // cube1Canvex exists only in level 6, so the expression is true only when DropSpot has
        // shown it.
        Assert.Equal(trigger == "DropSpot", level.Objects.TryGetValue("cube1Canvex", out var canvas) && canvas.activeSelf);
    }

    [Theory]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    public void LevelCompleteTrigger_CompletesTheLevelOnce(int number)
    {
        Build(number);
        Play("GameOver", through: false);
        level.Car.GetComponent<RCC_CarControllerV3>().canControl = true;
        Play("GameOver");
        float time = level.Manager.time;
        // With the countdown stopped, 5 s of frames leave the time unchanged.
        Level.Run(5);
        Assert.Equal(time, level.Manager.time);
        Assert.True(level.Manager.levelCompletePanel.activeSelf);
        Assert.False(level.Manager.levelFailedPanel.activeSelf);
        Assert.False(level.Objects["GameOver"].activeSelf);
        if (number == 8)
        {
            Assert.False(Control(level.Car));
            Assert.True(level.CarCamera.activeSelf);
            Assert.False(level.AnimationCamera.activeSelf);
            Assert.False(level.Objects["DropPoint"].activeSelf);
        }
    }

    [Fact]
    public void DropTrigger_HidesItselfWhenThePassengerEnters()
    {
        Build(6);
        Play("DropCube");
        Assert.False(level.Objects["DropCube"].activeSelf);
    }

    [Theory]
    [InlineData(6, "MissionBox")]
    [InlineData(8, "ThirdPoint")]
    [InlineData(7, "PickupPassenger")]
    [InlineData(6, "DropSpot")]
    [InlineData(6, "DropCube")]
    [InlineData(7, "GameOver")]
    public void Trigger_EnteredByAnotherTag_ChangesNothing(int number, string trigger)
    {
        Build(number);
        Play(trigger, through: false);
        // Joins the active object names, the car's position, its control and the complete panel;
        // the stranger is not in Objects, so creating it leaves the string unchanged.
        string State() => string.Join(",", level.Objects.Values.Where(o => o.activeSelf).Select(o => o.name))
            + level.Car.transform.position + Control(level.Car) + level.Manager.levelCompletePanel.activeSelf;
        string before = State();
        // The stranger keeps the default Untagged tag, and no frame runs between the two readings,
        // so only the entry itself is compared.
        level.Objects[trigger].GetComponent<Collider>().TriggerEnter(new GameObject("Stranger").AddComponent<BoxCollider>());
        Assert.Equal(before, State());
    }
}
