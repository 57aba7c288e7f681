/*
 * Plays whole races through the GameTest script runner. Each test builds a scene from text
 * commands, runs simulated time, then checks components, label text and saved preferences. The
 * shared Race scene and the Track layout are joined with per-test commands. The objects they
 * create (Scenario, Hud, Clock, Loader, CP1–CP4) are the names the assertions later look up
 * through Obj, Get and Label. Cross turns checkpoint names into trigger enter/exit pairs, which is
 * how most tests drive a car through a lap. Within a test, each Run continues from the state the
 * previous Run left.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A race from the start to the prize, and the scripts that run during it.
public class RaceTests : GameTest
{
    // A track scene as the game's scenes hold it: the scenario, the HUD, the rivals, the car
    // loader, the cameras and the checkpoints.
    public static readonly string Race = @"new Ai1
tag Ai1 Ai1
new Ai2
tag Ai2 Ai2
new Ai3
tag Ai3 Ai3
add Ai1 RCC_CarControllerV3
add Ai2 RCC_CarControllerV3
add Ai3 RCC_CarControllerV3
set Ai1 RCC_CarControllerV3.canControl false
new Scenario
tag Scenario GameSenario
active Scenario false
add Scenario GameSenarioScript
set Scenario GameSenarioScript.OpponentRacer [@Ai1 @Ai2 @Ai3 null]
new RccCanvas
active RccCanvas false
new FinishCanvas
active FinishCanvas false
new StartCanvas
new BackCounter
new Target
move Target 0,100,0
new MiniMap
active MiniMap false
new NosIcon
set Scenario GameSenarioScript.RccCanvas @RccCanvas
set Scenario GameSenarioScript.finishCanvas @FinishCanvas
set Scenario GameSenarioScript.startCanvas @StartCanvas
set Scenario GameSenarioScript.backCounter @BackCounter
set Scenario GameSenarioScript.targetTransform @Target
set Scenario GameSenarioScript.miniMapEnv @MiniMap
set Scenario GameSenarioScript.nosIcon @NosIcon
set Scenario GameSenarioScript.RankMoney1 1000
set Scenario GameSenarioScript.RankMoney2 500
" + Fields("Scenario", "GameSenarioScript", "Text", "RaceTimeText", "raceOverText", "playerFinishRank", "finishRank1", "finishRank2", "earnedMoneyText") + @"active Scenario true
new Hud
active Hud false
add Hud SceneStarter
new Forward
new BackPanel
new Back BackPanel
add Back Text
new Rivals
new Arrow
new Clock
tag Clock Counter
add Clock Counter
set Clock Counter.sceneStarter @Hud
set Clock Counter.myGameSenario @Scenario
new Prize
add Prize Text
set Clock Counter.MoneyText @Prize
set Hud SceneStarter.ForwardTimer @Forward
set Hud SceneStarter.BackTimer @Back
set Hud SceneStarter.opponentRacerText @Rivals
set Hud SceneStarter.Counter @Clock
set Hud SceneStarter.miniMapArrow [@Arrow @Arrow @Arrow]
active Hud true
new Spawn
move Spawn 10,0,5
new Restarts
new R1 Restarts
move R1 0,0,50
new R2 Restarts
move R2 0,0,200
new Cam
tag Cam MainCamera
add Cam Camera
add Cam SmoothFollow
new MiniCam
add MiniCam MiniMapFollowTarget
new Dashboard
add Dashboard RCC_DashboardInputs
new Snow
new Loader
active Loader false
add Loader SceneLoadCarScript
set Loader SceneLoadCarScript.spawnPoint @Spawn
set Loader SceneLoadCarScript.myRestartPoints @Restarts
set Loader SceneLoadCarScript.myRestartPoints2 @Restarts
set Loader SceneLoadCarScript.myGameSenario @Scenario
set Loader SceneLoadCarScript.rccDashboard @Dashboard
set Loader SceneLoadCarScript.mainCamera @Cam
set Loader SceneLoadCarScript.miniMapFollowTarget @MiniCam
set Loader SceneLoadCarScript.followTargetSnow @Snow
active Loader true
new ResetButton
tag ResetButton Reset
add ResetButton Button
new WayPoints
tag WayPoints WayPointContainer
add WayPoints RCC_AIWaypointsContainer
new CP1
new CP2
new CP3
new CP4
tag CP1 CheckPoint1
tag CP2 CheckPoint2
tag CP3 CheckPoint3
tag CP4 CheckPoint4
add CP1 Collider
add CP2 Collider
add CP3 Collider
add CP4 Collider
";

    /// <summary>
    /// Stores the player name preference before the scene loads; the race tests then find the
    /// spawned car under that same name.
    /// </summary>
    private const string Player = "pref PlayerName Ayla\n";

    /// <summary>
    /// Emits an enter line and then an exit line for each checkpoint, in the order given, so the
    /// car passes fully through every trigger. For example, Cross("X", "CP1", "CP2") yields "enter
    /// X CP1\nexit X CP1\nenter X CP2\nexit X CP2\n". Repeating a name crosses that trigger again,
    /// and no checkpoints yields an empty string.
    /// </summary>
    private static string Cross(string car, params string[] checkpoints)
    {
        return string.Concat(checkpoints.Select(cp => $"enter {car} {cp}\nexit {car} {cp}\n"));
    }

    [Fact]
    public void RaceStartSpawnsTheSavedCarCountsDownAndReleasesTheRivals()
    {
        // The prefs select car index 2 and set that car's keyed values, which the assertions then
        // expect on the spawned controller. The added commands supply the gerisay countdown, its
        // text and the MiniMapOpener that the shared Race scene lacks. The first 0.1 seconds let
        // the components start.
        Run(Player + "pref currentCar 2\npref 2maxSpeed 260.5\npref 2maxEngineTorque 1800.5\npref 2Nos 30\npref 2turbo 1\npref upgradeNOS2 1\nload 7\n" + Race
            + "add Snow FollowTarget\nnew Count\nadd Count AudioSource\nadd Count gerisay\nset Count gerisay.uc three\nset Count gerisay.go go\nnew CountPanel\nnew CountText CountPanel\nadd CountText Text\nset Count gerisay.te @CountText\n"
            + "new Opener\nadd Opener MiniMapOpener\nset Opener MiniMapOpener.miniMap @MiniCam\nrun 0.1");
        GameObject car = Obj("Ayla");
        // Race moved Spawn to 10,0,5, so finding the car there shows the loader used its
        // spawnPoint.
        Assert.Equal(new Vector3(10, 0, 5), car.transform.position);
        var controller = car.GetComponent<RCC_CarControllerV3>();
        Assert.Equal(260.5f, controller.maxspeed);
        Assert.Equal(1800.5f, controller.engineTorque);
        Assert.True(controller.useNOS && controller.useTurbo);
        Assert.Same(controller, Get<RCC_DashboardInputs>("Dashboard").carController);
        // Race fills OpponentRacer with three rivals and a null fourth slot; after loading, that
        // slot holds the player's car.
        Assert.Same(car.transform, Get<GameSenarioScript>("Scenario").OpponentRacer[3]);
        Assert.Same(car.transform, Get<MiniMapFollowTarget>("MiniCam").target);
        Assert.True(Obj("MiniCam").activeSelf);
        Assert.Same(car.transform, Get<FollowTarget>("Snow").target);
        Assert.Equal("BackCamera", car.GetComponent<LookBackCamera>().backCamera.name);
        Assert.True(Obj("NosIcon").activeSelf);
        // At 0.6 seconds the minimap is shown while Ai1 still cannot drive, so the rivals are held
        // during the countdown.
        Run("run 0.5");
        Assert.True(Obj("MiniMap").activeSelf);
        Assert.False(Get<RCC_CarControllerV3>("Ai1").canControl);
        // At 2.1 seconds the gerisay field a reads 3 and the clip named "three" is assigned. At
        // 3.6 seconds the rivals can drive, StartCanvas is hidden and RccCanvas is shown. At 5.6
        // seconds Basladi is set, the count panel is hidden and the race time text starts with
        // "00:0".
        Run("run 1.5");
        Assert.Equal(3, Get<gerisay>("Count").a);
        Assert.Equal("three", Get<AudioSource>("Count").clip.name);
        Run("run 1.5");
        Assert.True(Get<RCC_CarControllerV3>("Ai1").canControl);
        Assert.False(Obj("StartCanvas").activeSelf);
        Assert.True(Obj("RccCanvas").activeSelf);
        Run("run 2");
        Assert.True(Get<gerisay>("Count").Basladi);
        Assert.False(Obj("CountPanel").activeSelf);
        Assert.StartsWith("00:0", Label("RaceTimeText"));
        // A bare gerisay in scene 22, with no clips set, still has a read 3 after 2.1 seconds.
        Run("load 22\nnew Count\nadd Count AudioSource\nadd Count gerisay\nnew CountText\nadd CountText Text\nset Count gerisay.te @CountText\nrun 2.1");
        Assert.Equal(3, Get<gerisay>("Count").a);
    }

    /// <summary>
    /// Loads scene 3 and gives RoadPositionSystem a start direction point at z -10 and checkpoints
    /// at z 0, 50 and 100. It also gets a finish direction point at z 110. Wall sits at y -100 as
    /// the colliderPrefab, and later assertions find its clones as Wall(Clone)1 to 3, one per
    /// checkpoint. The Rival at z 8 carries its own position label, and "first" and "second" are
    /// the sprites shown per place.
    /// </summary>
    private const string Track = @"load 3
new Start
move Start 0,0,-10
new C1
new C2
move C2 0,0,50
new C3
move C3 0,0,100
new End
move End 0,0,110
new Wall
move Wall 0,-100,0
add Wall MeshRenderer
add Wall Collider
add Wall RoadWall
new Rival
add Rival Rigidbody
add Rival Collider
add Rival CarHandler
new RivalLabel Rival
add RivalLabel PositionLabelController
set Rival CarHandler.PosLabelController @RivalLabel
new Place
add Place Text
new Track
add Track RoadPositionSystem
set Track RoadPositionSystem.directionForTheStartCheckPoint @Start
set Track RoadPositionSystem.checkPoints [@C1 @C2 @C3]
set Track RoadPositionSystem.directionForTheFinishCheckPoint @End
set Track RoadPositionSystem.colliderPrefab @Wall
set Track RoadPositionSystem.positionLabels [first second]
set Track RoadPositionSystem.positionNumber @Place
move Rival 0,0,8
";

    [Fact]
    public void PositionsFollowTheWallsPassedAndTheFinishStopsTheTimer()
    {
        // The player spawns at z 5 behind the Rival at z 8, so after 1.1 seconds the place reads
        // "2" with the "second" sprite. UIHandler receives text fields for times, laps and the
        // list of racing cars.
        Run(Player + Track + Race + "new Times\nadd Times UIHandler\n" + Fields("Times", "UIHandler", "Text", "currentTime", "bestTime", "totalTime", "numberOfCompletedLaps", "listOfRacingCars") + "run 1.1");
        Assert.Equal("2", Label("Place"));
        Assert.Equal("second", Get<SpriteRenderer>("PositionLabel").sprite.name);
        Assert.StartsWith("Current time: 0:01:", Label("currentTime"));
        // A bare enter on wall 2 comes before a full crossing of wall 1. The crossed count becomes
        // 1 and the player moves ahead of the Rival, with the list showing the player at index 0.
        Run("enter Ayla Wall(Clone)2\n" + Cross("Ayla", "Wall(Clone)1") + "run 0.02");
        Assert.Equal(1, Get<CarHandler>("Ayla").numbersOfCrossedTheCheckPoint);
        Assert.Equal("1", Label("Place"));
        Assert.Equal("first", Get<SpriteRenderer>("PositionLabel").sprite.name);
        Assert.Equal("second", Get<SpriteRenderer>("RivalLabel").sprite.name);
        Assert.Equal("0 Ayla\n1 Rival\n", Label("listOfRacingCars"));
        // The car is moved past walls 2 and 3 before crossing each, which brings the count to 3.
        // totalTime then stays the same over the next second, so the finish has stopped the timer.
        Run("move Ayla 10,0,55\n" + Cross("Ayla", "Wall(Clone)2") + "move Ayla 10,0,105\n" + Cross("Ayla", "Wall(Clone)3") + "run 0.02");
        string total = Label("totalTime");
        Run("run 1");
        Assert.Equal(total, Label("totalTime"));
        Assert.Equal(3, Get<CarHandler>("Ayla").numbersOfCrossedTheCheckPoint);
    }

    [Fact]
    public void FinishRanksTheRivalsPaysThePlayerAndHandsTheCarToTheAi()
    {
        // No GameMod pref is set, so the race runs in the checkpoint mode, with the Clock
        // disabled. The other car crosses CP1 twice and takes finish rank 1. The player's CP1–CP4
        // then CP1 is not yet enough to finish.
        Run(Player + "load 3\n" + Race + "active Clock false\nadd Ai1 Collider\nadd Ai1 SideWayTrigger\nset Ai1 SideWayTrigger.restartPoint @Restarts\nset Ai1 SideWayTrigger.myGameSenarioScript @Scenario\nrun 0.1\n"
            + Cross("Spartan", "CP1", "CP1") + Cross("Ayla", "CP1", "CP2", "CP3", "CP4", "CP1"));
        Assert.Equal("1.Spartan", Label("finishRank1"));
        Assert.False(Obj("FinishCanvas").activeSelf);
        // Two more CP1 crossings still do not finish the race; only a further CP2, CP3, CP4, CP1
        // sequence does.
        Run(Cross("Ayla", "CP1", "CP1"));
        Assert.False(Obj("FinishCanvas").activeSelf);
        Run(Cross("Ayla", "CP2", "CP3", "CP4", "CP1"));
        Assert.True(Obj("FinishCanvas").activeSelf);
        Assert.False(Obj("RccCanvas").activeSelf);
        Assert.Equal("2.Ayla", Label("finishRank2"));
        Assert.Equal("2.", Label("playerFinishRank"));
        // Race set RankMoney2 to 500, so second place shows "500 $" and saves 500 as PlayerMoney.
        Assert.Equal("500 $", Label("earnedMoneyText"));
        Assert.Equal(500, PlayerPrefs.GetInt("PlayerMoney"));
        // After finishing, the player's car holds an RCC_AICarController that follows the scene's
        // waypoint container.
        var ai = Get<RCC_AICarController>("Ayla");
        Assert.Same(Get<RCC_AIWaypointsContainer>("WayPoints"), ai.waypointsContainer);
        Assert.Equal(RCC_AICarController.AIType.FollowWaypoints, ai._AIType);
    }

    [Fact]
    public void TimeAttackAddsCheckpointTimeAndPaysTheWinnerByTimeLeft()
    {
        // GameMod 1 selects time attack. Ai1 is switched off, and after CP1–CP4 the Counter's
        // totalTime is 65 and the Back label starts with "65".
        Run(Player + "pref GameMod 1\nload 3\n" + Race + "run 0.1\n" + Cross("Ayla", "CP1", "CP2", "CP3", "CP4") + "run 0.02");
        Assert.False(Obj("Ai1").activeSelf);
        Assert.Equal(65f, Get<Counter>("Clock").totalTime);
        Assert.StartsWith("65", Label("Back"));
        // A further full lap ending on CP1 finishes the race. It pays 1000, shows it on the Prize
        // label and ranks the player first by name alone.
        Run(Cross("Ayla", "CP1", "CP2", "CP3", "CP4", "CP1"));
        Assert.Equal(1000, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal("1000", Label("Prize"));
        Assert.Equal("Ayla", Label("finishRank1"));
        Assert.True(Obj("FinishCanvas").activeSelf);
    }

    [Fact]
    public void StuckCarIsMovedToTheNearestRestartPoint()
    {
        // Toggling the pause twice leaves the game running. The car then sits at z 190 inside a
        // Sideway trigger while restart points stand at z 50 and z 200.
        Run(Player + "load 3\n" + Race + "new Side\ntag Side Sideway\nadd Side Collider\nnew Menu\nactive Menu false\nnew Pause\nadd Pause PauseGame\nset Pause PauseGame.menu @Menu\nrun 0.1\n"
            + "call Pause PauseGame.PauseGameFunction\ncall Pause PauseGame.PauseGameFunction\nmove Ayla 5,0,190\nstay Ayla Side\nrun 2.9");
        // After 2.9 seconds in the trigger the car has not moved.
        Assert.Equal(new Vector3(5, 0, 190), Obj("Ayla").transform.position);
        Run("run 0.2\nexit Ayla Side");
        // After 3.1 seconds the car is placed on R2 at z 200, the restart point closest to z 190.
        Assert.Equal(new Vector3(0, 0, 200), Obj("Ayla").transform.position);
        Run("move Ayla 0,0,60\nrun 6\npress ResetButton");
        // From z 60, pressing the Reset-tagged button places the car on R1 at z 50.
        Assert.Equal(new Vector3(0, 0, 50), Obj("Ayla").transform.position);
        // resetCar with a single child point at z -40 moves the car there and leaves its Rigidbody
        // non-kinematic.
        Run("new Mover\nadd Mover resetCar\nset Mover resetCar.currentCar @Ayla\nnew M1 Mover\nmove M1 0,0,-40\nrun 0.02\nmove Ayla 0,0,-30\ncall Mover resetCar.MyReset");
        Assert.Equal(new Vector3(0, 0, -40), Obj("Ayla").transform.position);
        Assert.False(Get<Rigidbody>("Ayla").isKinematic);
    }

    [Fact]
    public void SceneFiveSwapsInTheTwoGroupResetPickedByTheLastCheckpoint()
    {
        // Scene 5 adds restart groups tagged RestartPoint (child at z 10) and RestartPoint3 (child
        // at z 300), plus Sahne5Cozum and a SideWaysForScene5 on Ai2.
        Run(Player + "load 5\n" + Race + "new Group1\ntag Group1 RestartPoint\nnew G1 Group1\nmove G1 0,0,10\nnew Group3\ntag Group3 RestartPoint3\nnew G3 Group3\nmove G3 0,0,300\n"
            + "new Fix\nadd Fix Sahne5Cozum\nnew Side\ntag Side Sideway\nadd Side Collider\nadd Ai2 Collider\nadd Ai2 Rigidbody\nadd Ai2 SideWaysForScene5\n"
            + "set Ai2 SideWaysForScene5.myGameSenarioScript @Scenario\nset Ai2 SideWaysForScene5.restartPoint @Group1\nset Ai2 SideWaysForScene5.restartPoint2 @Group3\nrun 2.1");
        // After 2.1 seconds the player's SideWayTrigger is disabled, and its SideWaysForScene5
        // uses the RestartPoint3 group as restartPoint2.
        Assert.False(Get<SideWayTrigger>("Ayla").enabled);
        Assert.Same(Obj("G3").transform.parent, Get<SideWaysForScene5>("Ayla").restartPoint2);
        // After the player's CP1–CP3 and the other car's CP3, both cars stay in the Sideway
        // trigger for 3.1 seconds and both land on G3 at z 300.
        Run(Cross("Ayla", "CP1", "CP2", "CP3") + Cross("Nosferatu", "CP3") + "stay Ayla Side\nstay Nosferatu Side\nrun 3.1\nexit Ayla Side\nexit Nosferatu Side");
        Assert.Equal(new Vector3(0, 0, 300), Obj("Ayla").transform.position);
        Assert.Equal(new Vector3(0, 0, 300), Obj("Nosferatu").transform.position);
        // CP4, CP1, CP1 does not finish the race; a further CP2 through CP1 does.
        Run(Cross("Ayla", "CP4", "CP1", "CP1"));
        Assert.False(Obj("FinishCanvas").activeSelf);
        Run(Cross("Ayla", "CP2", "CP3", "CP4", "CP1"));
        Assert.True(Obj("FinishCanvas").activeSelf);
    }

    [Fact]
    public void PauseFreezesTimeAndRestartOrMenuUnfreezeIt()
    {
        // One call to PauseGameFunction sets timeScale to 0 and shows the menu.
        Run("load 3\nnew Menu\nactive Menu false\nnew Pause\nadd Pause PauseGame\nset Pause PauseGame.menu @Menu\nrun 0.02\ncall Pause PauseGame.PauseGameFunction");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj("Menu").activeSelf);
        // Two more calls toggle the pause off and on again. MyLevelRestart then restores timeScale
        // 1 and fixedDeltaTime 0.03 and reloads scene 3, which is why the log shows scene 3 loaded
        // twice.
        Run("call Pause PauseGame.PauseGameFunction\ncall Pause PauseGame.PauseGameFunction\ncall Pause PauseGame.MyLevelRestart");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.03f, Time.fixedDeltaTime);
        Assert.Contains("scene loaded: 3 (3)\nscene loaded: 3 (3)", Output.Replace("\r", ""));
        // GoMenu works on a scenario object that is inactive and loads the scene named
        // "MenuNOVFX+".
        Run("new Scenario\nactive Scenario false\nadd Scenario GameSenarioScript\ncall Scenario GameSenarioScript.GoMenu");
        Assert.Equal("MenuNOVFX+", Scene());
    }

    [Fact]
    public void SlowMotionSpendsAChargeAndLastsFiveScaledSeconds()
    {
        // With two Slow charges, SlowMotion spends one, so the pref and the label both read 1.
        // Five seconds later time is still at 0.4 and the bar's x scale is 0.6.
        Run("pref Slow 2\nnew Bar\nadd Bar Image\nnew Slow\nadd Slow Text\nadd Slow zaman\nset Slow zaman.te @Slow\nset Slow zaman.image @Bar\nrun 0.02\ncall Slow zaman.SlowMotion\nrun 5");
        Assert.Equal(1, PlayerPrefs.GetInt("Slow"));
        Assert.Equal("x1", Label("Slow"));
        Assert.Equal(0.4f, Time.timeScale);
        Assert.Equal(0.6f, Obj("Bar").transform.localScale.x, 2);
        // By eight seconds later timeScale is back to 1.
        Run("run 8");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CamerasFollowTheirTargets()
    {
        // The car stands at 0,2,0 turned 90 degrees about y, so it faces +x. Each follower is
        // checked against that pose.
        Run(@"new Car
add Car Rigidbody
move Car 0,2,0
set Car Transform.localRotation 0,90,0
new Com Car
set Com Transform.localPosition 1,0,0.5
add Car ComNoktasi
set Car ComNoktasi.Com @Com
new Chase
move Chase 50,20,50
add Chase SmoothFollow
set Chase SmoothFollow.target @Car
new Chase2
add Chase2 SmoothFollow2
set Chase2 SmoothFollow2.target @Car
new Top
add Top FollowTarget
set Top FollowTarget.target @Car
new MiniCam
set MiniCam Transform.localRotation 90,0,0
add MiniCam MiniMapFollowTarget
set MiniCam MiniMapFollowTarget.target @Car
new Arrow
add Arrow MiniMapFollowTarget
set Arrow MiniMapFollowTarget.target @Car
new Watch
add Watch izle
set Watch izle.izlenecek @Car
new Rain
add Rain yagmurTakip
set Rain yagmurTakip.RigidBikes @Car
new Wheel
add Wheel RCC_WheelCollider
new Body
add Body MeshCloser
set Body MeshCloser.myWheelColliders [@Wheel]
run 4
visible Body false
run 0.02");
        // ComNoktasi copies the Com child's local position, 1,0,0.5, into the Rigidbody's
        // centerOfMass.
        Assert.Equal(new Vector3(1, 0, 0.5f), Get<Rigidbody>("Car").centerOfMass);
        Vector3 chase = Obj("Chase").transform.position;
        // SmoothFollow settles 10 units behind the car's facing: with the car facing +x at x 0,
        // that puts Chase at x -10 and z 0, turned to yaw 90.
        Assert.Equal(-10, chase.x, 0);
        Assert.Equal(0, chase.z, 0);
        Assert.Equal(90, Obj("Chase").transform.eulerAngles.y, 0);
        Assert.Equal(-3, Obj("Chase2").transform.position.x, 1);
        Assert.Equal(5, Obj("Chase2").transform.position.y, 1);
        // FollowTarget sits 7.5 above the car, and the MiniMapFollowTarget camera 30 above it,
        // still pitched 90.
        Assert.Equal(new Vector3(0, 9.5f, 0), Obj("Top").transform.position);
        Assert.Equal(new Vector3(0, 32, 0), Obj("MiniCam").transform.position);
        Assert.Equal(90, Obj("MiniCam").transform.eulerAngles.x, 1);
        Assert.Equal(0, Obj("Arrow").transform.eulerAngles.y, 1);
        // izle sits on the car's position and yagmurTakip 10 above it.
        Assert.Equal(new Vector3(0, 2, 0), Obj("Watch").transform.position);
        Assert.Equal(new Vector3(0, 12, 0), Obj("Rain").transform.position);
        // While Body is not visible, MeshCloser marks its wheel collider isVisibleCar false;
        // making Body visible sets it back to true.
        Assert.False(Get<RCC_WheelCollider>("Wheel").isVisibleCar);
        Run("visible Body true");
        Assert.True(Get<RCC_WheelCollider>("Wheel").isVisibleCar);
    }

    [Fact]
    public void LookBackSwapsToTheDoorCameraWhileHeld()
    {
        // The first press and release at 1 second come before the waited 2.6 seconds; the checks
        // follow the second press.
        Run(@"new Cam
tag Cam MainCamera
add Cam Camera
new Door
tag Door door
add Door Camera
add Door AudioListener
set Door Camera.enabled false
new MiniCam
new Look
add Look ButtonEventBack
run 1
down Look
up Look
run 2.6
down Look");
        // While held, the door-tagged camera and its AudioListener are on, the main camera is off
        // and MiniCam is hidden; releasing reverses all three.
        Assert.True(Get<Camera>("Door").enabled);
        Assert.False(Get<Camera>("Cam").enabled);
        Assert.True(Get<AudioListener>("Door").enabled);
        Assert.False(Obj("MiniCam").activeSelf);
        Run("up Look");
        Assert.False(Get<Camera>("Door").enabled);
        Assert.True(Get<Camera>("Cam").enabled);
        Assert.True(Obj("MiniCam").activeSelf);
    }

    [Fact]
    public void HudReadoutsShowFrameRateGapCheckpointsCrashesAndRoad()
    {
        // After 61 seconds the readouts are checked.
        Run(@"new Fps
add Fps Text
add Fps FPS
set Fps FPS.FPSDisplayText @Fps
new Me
move Me 0,0,90
new Other
move Other 0,0,70
new Finish
move Finish 0,0,100
new Gap
add Gap Text
add Me multiMesafe
set Me multiMesafe.OtherPlayer @Other
set Me multiMesafe.Bitis @Finish
set Me multiMesafe.te @Gap
new Bike
add Bike Collider
add Bike Rigidbody
set Bike Rigidbody.velocity 5,0,0
new Shock
set Shock Transform.localScale 2,1,1
new Offer
active Offer false
add Bike carpAlgila
set Bike carpAlgila.bikeRigid @Bike
set Bike carpAlgila.test @Shock
set Bike carpAlgila.Checkkk @Offer
add Bike algilayici
new Road
tag Road yol
add Road Collider
new Gate
add Gate Collider
add Gate AudioSource
add Gate checkpoint
set Gate checkpoint.Check 3
run 61
enter Bike Gate
enter Bike Road");
        // 20 ms per frame matches 50 fps.
        Assert.Equal("20.0 ms (50 fps)", Label("Fps"));
        // Me is 10 from the finish and Other is 30, so Me is first. The 20 is the gap from z 90 to
        // z 70.
        Assert.Equal("1st :20.m", Label("Gap"));
        // Entering the gate stores its Check value 3 in the "check" pref and plays its sound.
        Assert.Equal(3, PlayerPrefs.GetInt("check"));
        Assert.True(Get<AudioSource>("Gate").isPlaying);
        // The moving bike makes carpAlgila show the Offer object, log "vibrate" and raise Shock's
        // y scale to match its x scale of 2.
        Assert.True(Obj("Offer").activeSelf);
        Assert.Contains("vibrate", Output);
        Assert.Equal(new Vector3(2, 2, 1), Obj("Shock").transform.localScale);
        // Entering the yol-tagged road sets yoldayim and stores the road's transform in karYol.
        Assert.True(Get<algilayici>("Bike").yoldayim);
        Assert.Same(Obj("Road").transform, Get<algilayici>("Bike").karYol);
        // Leaving and re-entering the road does not show the hidden Offer again; leaving clears
        // yoldayim.
        Run("active Offer false\nexit Bike Road\nenter Bike Road");
        Assert.False(Obj("Offer").activeSelf);
        Run("exit Bike Road");
        Assert.False(Get<algilayici>("Bike").yoldayim);
    }

    [Fact]
    public void CarsDriveFromAxesKeysAndWheelTorque()
    {
        // With both axes at 1, CarControl drives the rear wheels with 5000 torque and steers the
        // front wheels past 30 degrees. It also puts each mesh on its collider's position.
        Run(@"new Car
add Car CarControl
new FL
new FR
new RL
new RR
add FL WheelCollider
add FR WheelCollider
add RL WheelCollider
add RR WheelCollider
move FL -1,0,1
new MeshFL
new MeshFR
new MeshRL
new MeshRR
set Car CarControl.FL @FL
set Car CarControl.FR @FR
set Car CarControl.RL @RL
set Car CarControl.RR @RR
set Car CarControl.meshFL @MeshFL
set Car CarControl.meshFR @MeshFR
set Car CarControl.meshRL @MeshRL
set Car CarControl.meshRR @MeshRR
axis Vertical 1
axis Horizontal 1
run 1");
        Assert.Equal(5000, Get<WheelCollider>("RL").motorTorque);
        Assert.True(Get<WheelCollider>("FL").steerAngle > 30);
        Assert.Equal(new Vector3(-1, 0, 1), Obj("MeshFL").transform.position);
        // With the axes back at 0, torque and steer return to 0.
        Run("axis Vertical 0\naxis Horizontal 0\nrun 2");
        Assert.Equal(0, Get<WheelCollider>("RL").motorTorque);
        Assert.Equal(0, Get<WheelCollider>("FL").steerAngle);
        // With LeftShift and Q held, Car selects gear 1 and switches to View1. It pushes all four
        // wheel bodies forward, the front pair faster than the rear.
        Run(@"axis Vertical 1
axis Horizontal 1
new Kart
add Kart Car
new W0
new W1
new W2
new W3
add W0 Rigidbody
add W1 Rigidbody
add W2 Rigidbody
add W3 Rigidbody
new View0
new View1
set Kart Car.onTekerler [@W0 @W1]
set Kart Car.arkaTekerler [@W2 @W3]
set Kart Car.kameralar [@View0 @View1]
key LeftShift
key Q
run 1");
        Assert.Equal(1, Get<Car>("Kart").vites);
        Assert.False(Obj("View0").activeSelf);
        Assert.True(Obj("View1").activeSelf);
        Assert.True(Get<Rigidbody>("W2").velocity.z > 0);
        Assert.True(Get<Rigidbody>("W0").velocity.z > Get<Rigidbody>("W2").velocity.z);
        Run(@"new Cam
tag Cam MainCamera
add Cam Camera
new Frame
add Frame Rigidbody
set Frame Rigidbody.velocity 10,0,0
new Front
add Front Rigidbody
add Front ConfigurableJoint
new Front1
add Front1 Rigidbody
new Rear
add Rear Rigidbody
new Bar
add Bar ConfigurableJoint
new Bike
add Bike bike
set Bike bike.Mesh @Frame
set Bike bike.OnTeker @Front
set Bike bike.OnTeker1 @Front1
set Bike bike.ArkaTeker @Rear
set Bike bike.direksiyon @Bar
set Bike bike.speed 100
hold W
hold A
run 1");
        // Holding W and A, bike sets the wheel bodies' maxAngularVelocity to its speed of 100 and
        // spins the rear wheel. It sets the front joint's z limit to 15, turns the bar joint,
        // widens the camera past 70 degrees and yaws the frame.
        Assert.Equal(100, Get<Rigidbody>("Rear").maxAngularVelocity);
        Assert.Equal(100, Get<Rigidbody>("Front1").maxAngularVelocity);
        Assert.True(Get<Rigidbody>("Rear").angularVelocity.y > 0);
        Assert.Equal(15, Get<ConfigurableJoint>("Front").angularZLimit.limit, 0);
        Assert.True(Get<ConfigurableJoint>("Bar").targetRotation.z > 0);
        Assert.True(Get<Camera>("Cam").fieldOfView > 70);
        Assert.True(Get<Rigidbody>("Frame").angularVelocity.y > 0);
    }

    [Fact]
    public void AiCarSteersAlongItsPathAndBrakesInASector()
    {
        // The path has nodes at 10,0,30 and 0,0,60. The rear-right wheel's rpm is set to 100.
        Run(@"new Path
new N1 Path
move N1 10,0,30
new N2 Path
move N2 0,0,60
new Ai
tag Ai AI
add Ai Rigidbody
add Ai Collider
add Ai AiCarScript
new FL
new FR
new RL
new RR
add FL WheelCollider
add FR WheelCollider
add RL WheelCollider
add RR WheelCollider
new S0
new S1
new S2
new S3
set Ai AiCarScript.pathGroup @Path
set Ai AiCarScript.FL @FL
set Ai AiCarScript.FR @FR
set Ai AiCarScript.RL @RL
set Ai AiCarScript.RR @RR
set Ai AiCarScript.steerMesh [@S0 @S1 @S2 @S3]
set RR WheelCollider.rpm 100
run 1");
        // At that rpm the car steers toward the first node, applies 0.4 motor torque and reports
        // currentSpeed 19.
        Assert.True(Get<WheelCollider>("FL").steerAngle > 5);
        Assert.Equal(0.4f, Get<WheelCollider>("RL").motorTorque);
        Assert.Equal(19, Get<AiCarScript>("Ai").currentSpeed);
        // Placing the car 5 units short of the first node advances currentPathObj to 1.
        Run("move Ai 10,0,25\nrun 0.02");
        Assert.Equal(1, Get<AiCarScript>("Ai").currentPathObj);
        // At rpm 2000 the motor torque drops to 0 and brakeTorque becomes 10.
        Run("set RR WheelCollider.rpm 2000\nrun 0.02");
        Assert.Equal(0, Get<WheelCollider>("RL").motorTorque);
        Assert.Equal(10, Get<WheelCollider>("RL").brakeTorque);
        // Inside the breaking zone (maxBreakTorque 5, minCarSpeed 50) the car flags inSector and
        // the front-right brake reaches 500. Leaving the zone clears isBreaking and the brake.
        Run("new Zone\nadd Zone Collider\nadd Zone BreakingSectorScript\nset Zone BreakingSectorScript.maxBreakTorque 5\nset Zone BreakingSectorScript.minCarSpeed 50\nstay Ai Zone\nrun 0.1");
        Assert.True(Get<AiCarScript>("Ai").inSector);
        Assert.Equal(500, Get<WheelCollider>("FR").brakeTorque);
        Run("exit Ai Zone");
        Assert.False(Get<AiCarScript>("Ai").isBreaking);
        Assert.Equal(0, Get<WheelCollider>("FR").brakeTorque);
    }

    [Fact]
    public void EditorDrawsThePathAndNumbersTheCheckpoints()
    {
        // MyPath has three nodes. ExportTerrainData starts with export set.
        Run(Track + "new Path\nadd Path MyPath\nnew N1 Path\nmove N1 0,0,10\nnew N2 Path\nmove N2 10,0,10\nnew N3 Path\nmove N3 10,0,0\nnew Export\nadd Export ExportTerrainData\nset Export ExportTerrainData.export true\nrun 1.1");
        // The logged line runs from the last node back to the first, closing the path, and one
        // sphere is drawn per node.
        Assert.Contains("gizmo line (10.00, 0.00, 0.00) -> (0.00, 0.00, 10.00)", Output);
        Assert.Equal(3, Output.Split("gizmo sphere").Length - 1);
        // The export flag is cleared after running, and the wall clones are numbered 1 to 3 in
        // checkpoint order.
        Assert.False(Get<ExportTerrainData>("Export").export);
        Assert.Equal(new[] { "Wall(Clone)1", "Wall(Clone)2", "Wall(Clone)3" }, Get<RoadPositionSystem>("Track").checkPoints.Select(c => c.name));
    }
}
