/*
 * Checks single game rules in isolation: the next-wall wraparound, ranking order, lap and finish
 * handling by CarHandler and its Timer, and time-attack payouts. It also checks upgrade pricing, a
 * purchase lock, ad rewards, dictionary loading and small UI helpers. Walls and TimeAttack are
 * script preludes. Several tests call component methods directly between Run calls, acting on the
 * objects those scripts created.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that the game rests on.
public class RuleTests : GameTest
{
    /// <summary>
    /// Sets up two checkpoints at z 0 and 50, a start direction at z -10, a finish direction at z
    /// 60 and two cars with CarHandler. The 1.1 seconds let the wall clones be built.
    /// </summary>
    private const string Walls = @"new Start
move Start 0,0,-10
new C1
new C2
move C2 0,0,50
new End
move End 0,0,60
new Wall
move Wall 0,-100,0
add Wall MeshRenderer
add Wall Collider
add Wall RoadWall
new Car
add Car Collider
add Car CarHandler
new Other
add Other Collider
add Other CarHandler
new Track
add Track RoadPositionSystem
set Track RoadPositionSystem.directionForTheStartCheckPoint @Start
set Track RoadPositionSystem.checkPoints [@C1 @C2]
set Track RoadPositionSystem.directionForTheFinishCheckPoint @End
set Track RoadPositionSystem.colliderPrefab @Wall
run 1.1
";

    [Fact]
    public void NextWallFollowsTheLastOneAndWrapsAfterTheLastWall()
    {
        Run(Walls);
        var car = Get<CarHandler>("Car");
        // On a fresh car the next index is 1 and the direction is C1 minus Start, (0,0,10). After
        // wall 1 it is index 2 and C2 minus C1, (0,0,50). After wall 2 it wraps back to index 1.
        Assert.Equal(1, car.getNextPointIndexSystem());
        Assert.Equal(new Vector3(0, 0, 10), car.getRoadDirection());
        car.setLastPtIndex(1);
        Assert.Equal(2, car.getNextPointIndexSystem());
        Assert.Equal(new Vector3(0, 0, 50), car.getRoadDirection());
        car.setLastPtIndex(2);
        Assert.Equal(1, car.getNextPointIndexSystem());
        Assert.Equal(new Vector3(0, 0, 10), car.getRoadDirection());
    }

    [Fact]
    public void RankingGoesByLapsThenLastWallThenWhoIsAhead()
    {
        // Car at z 5 leads Other at z 3. Other then crossing wall 1 puts it ahead, and raising
        // Car's lap to 1 puts Car first again.
        Run(Walls + "move Car 0,0,5\nmove Other 0,0,3\nrun 0.02");
        Assert.Equal(new[] { "Car", "Other" }, Get<RoadPositionSystem>("Track").GetPositionsList());
        Run("enter Other Wall(Clone)1\nexit Other Wall(Clone)1\nrun 0.02");
        Assert.Equal(new[] { "Other", "Car" }, Get<RoadPositionSystem>("Track").GetPositionsList());
        Get<CarHandler>("Car").currentLap = 1;
        Run("run 0.02");
        Assert.Equal(new[] { "Car", "Other" }, Get<RoadPositionSystem>("Track").GetPositionsList());
    }

    // The car leaves each wall ahead of it: wall 2 at z 50, then wall 1 at z 0.
    private const string Lap = "move Car 0,0,51\nenter Car Wall(Clone)2\nexit Car Wall(Clone)2\nmove Car 0,0,1\nenter Car Wall(Clone)1\nexit Car Wall(Clone)1\n";

    [Fact]
    public void FinishLineRecordsLapsAfterTheFirstCrossingAndFinishesAfterEveryWall()
    {
        // Lap mode with two laps.
        Run(Walls.Replace("run 1.1", "set Track RoadPositionSystem.isLap true\nset Track RoadPositionSystem.numbersOfLaps 2\nrun 1.1"));
        var car = Get<CarHandler>("Car");
        car.Timer.TurnOn();
        // The first crossing of wall 1 starts lap 1 without completing any lap.
        Run("move Car 0,0,1\nenter Car Wall(Clone)1\nexit Car Wall(Clone)1\nrun 0.5");
        Assert.Equal(1, car.currentLap);
        Assert.Equal(0, car.Timer.getCompletedLaps());
        // Crossing wall 1 again without wall 2 logs the missed-checkpoint warning and leaves the
        // count at 1.
        Run("enter Car Wall(Clone)1\nexit Car Wall(Clone)1");
        Assert.Contains("warning: You've missed some check point.", Output);
        Assert.Equal(1, car.numbersOfCrossedTheCheckPoint);
        // One full Lap completes lap 1 and starts lap 2, and the total keeps growing. After the
        // second Lap the total no longer changes.
        Run(Lap + "run 0.5");
        Assert.Equal(2, car.currentLap);
        Assert.Equal(1, car.Timer.getCompletedLaps());
        float total = car.Timer.getTotalTime();
        Run("run 0.5");
        Assert.True(car.Timer.getTotalTime() > total);
        Run(Lap);
        total = car.Timer.getTotalTime();
        Run("run 0.5");
        Assert.Equal(total, car.Timer.getTotalTime());
    }

    [Fact]
    public void TimerKeepsTheBestLapAndFormatsMinutesSecondsHundredths()
    {
        // An empty timer reports 0. Otherwise the best lap is the smallest entry. formatTime
        // writes 65.25 as 1 minute, 05 seconds, 25 hundredths.
        var timer = new Timer();
        Assert.Equal(0, timer.getBestTime());
        timer.timeLaps.Add(71.5f);
        timer.timeLaps.Add(65.25f);
        timer.timeLaps.Add(80f);
        Assert.Equal(65.25f, timer.getBestTime());
        Assert.Equal("1:05:25", Utilss.formatTime(timer.getBestTime()));
        Assert.Equal("0:09:50", Utilss.formatTime(9.5f));
    }

    /// <summary>
    /// Time attack with the scenario script disabled and a Counter set to 20 seconds, paying 700
    /// for rank 2 and 300 for rank 3.
    /// </summary>
    private const string TimeAttack = @"pref GameMod 1
load 3
new Scenario
tag Scenario GameSenario
active Scenario false
add Scenario GameSenarioScript
new RccCanvas
new FinishCanvas
active FinishCanvas false
new First
add First Text
set Scenario GameSenarioScript.RccCanvas @RccCanvas
set Scenario GameSenarioScript.finishCanvas @FinishCanvas
set Scenario GameSenarioScript.finishRank1 @First
set Scenario GameSenarioScript.enabled false
active Scenario true
new Hud
active Hud false
add Hud SceneStarter
new Back
add Back Text
set Hud SceneStarter.BackTimer @Back
new Clock
add Clock Counter
set Clock Counter.sceneStarter @Hud
set Clock Counter.myGameSenario @Scenario
new Prize
add Prize Text
set Clock Counter.MoneyText @Prize
set Clock Counter.totalTime 20
set Clock Counter.rank2Money 700
set Clock Counter.rank3Money 300
";

    /// <summary>
    /// The elapsed seconds choose the prize. The second WinnerFinish call adds nothing, so the
    /// saved money equals one payment.
    /// </summary>
    [Theory]
    [InlineData(5, 1000)]
    [InlineData(11, 700)]
    [InlineData(16, 300)]
    public void TimeAttackPaysByTheSecondsLeftAndOnlyOnce(float seconds, int prize)
    {
        Run(TimeAttack + "run " + seconds);
        var counter = Get<Counter>("Clock");
        counter.isWinTheGame = true;
        counter.WinnerFinish();
        counter.WinnerFinish();
        Assert.Equal(prize, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal(prize.ToString(), Label("Prize"));
    }

    [Fact]
    public void TimeRunningOutShowsTheFinishScreenWithNothingEarned()
    {
        // Past the 20 seconds the finish screen shows, the race HUD hides and the prize reads "0
        // $".
        Run(TimeAttack + "run 20.5");
        Assert.True(Obj("FinishCanvas").activeSelf);
        Assert.False(Obj("RccCanvas").activeSelf);
        Assert.Equal("0 $", Label("Prize"));
    }

    [Fact]
    public void UpgradeLevelsStepToFullAndARefusalChargesNothing()
    {
        // With 1400 money the 1500 price is refused and nothing changes.
        Run(ShopTests.Garage() + "pref PlayerMoney 1400\ncall Garage UpgradeCarScript.CarUpgradeAcceleration");
        Assert.Equal(0, PlayerPrefs.GetInt("upgradeAcceleration0"));
        Assert.Equal(1400, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal("1500$", Label("acceloUpgradeButton"));
        // With 10000 money, four clicks stop at level 3. Money falls to 4000, torque is saved as
        // 2700, and the label and fill show the maximum. A single NOS upgrade already reads FULL.
        Run("pref PlayerMoney 10000\ncall Garage UpgradeCarScript.CarUpgradeAcceleration\ncall Garage UpgradeCarScript.CarUpgradeAcceleration\ncall Garage UpgradeCarScript.CarUpgradeAcceleration\ncall Garage UpgradeCarScript.CarUpgradeAcceleration");
        Assert.Equal(3, PlayerPrefs.GetInt("upgradeAcceleration0"));
        Assert.Equal(4000, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal(2700f, PlayerPrefs.GetFloat("0maxEngineTorque"));
        Assert.Equal("FULL", Label("acceloUpgradeButton"));
        Assert.Equal(0.999f, Get<Image>("acceloImage").fillAmount);
        Run("call Garage UpgradeCarScript.CarUpgradeNOS");
        Assert.Equal(1, PlayerPrefs.GetInt("upgradeNOS0"));
        Assert.Equal("FULL", Label("nosUpgradeButton"));
    }

    [Fact]
    public void EachSpeedLabelShowsThePriceTheClickCharges()
    {
        Run(ShopTests.Garage());
        var upgrades = Get<UpgradeCarScript>("Garage");
        // Money is reset to 100000 around every click so affordability never interferes. The price
        // parsed from the label, trailing $ removed, must equal what CarUpgradeSpeed deducts, for
        // each of 8 cars and 3 levels.
        foreach (int car in Enumerable.Range(0, 8))
        {
            PlayerPrefs.SetInt("PlayerMoney", 100000);
            upgrades.currentCar = car;
            for (int level = 0; level < 3; level++)
            {
                upgrades.ChangeUpgaredePriceText(car);
                int shown = int.Parse(Label("maxSpeedUpgradeButton").TrimEnd('$'));
                upgrades.CarUpgradeSpeed();
                Assert.Equal(shown, 100000 - PlayerPrefs.GetInt("PlayerMoney"));
                PlayerPrefs.SetInt("PlayerMoney", 100000);
            }
        }
    }

    [Fact]
    public void LockNeedsMoreMoneyThanThePrice()
    {
        // Money equal to the 300 price is not enough. The lock stays active, Level5 stays 0 and
        // the money is kept.
        Run("new Lock\nadd Lock satinAl\nset Lock satinAl.a 4\nset Lock satinAl.money 300\npref money 300\nclick Lock");
        Assert.True(Obj("Lock").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level5"));
        Assert.Equal(300, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void SkippedOrFailedAdsPayNothing()
    {
        // A ready rewarded placement returns Skipped and then Failed; neither changes the money or
        // fills Text2.
        Run("new Ads\nadd Ads PlayAds\n" + Fields("Ads", "PlayAds", "Text", "PlayerM", "Text2") + "pref PlayerMoney 10\nrun 0.02");
        Advertisement.readyForTest.Add("rewardedVideo");
        Advertisement.resultForTest = ShowResult.Skipped;
        Run("call Ads PlayAds.Rewarded");
        Advertisement.resultForTest = ShowResult.Failed;
        Run("call Ads PlayAds.Rewarded");
        Assert.Equal(10, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal("", Label("Text2"));
    }

    [Fact]
    public void FirstLaunchSavesTurkishAndKeepsTheInspectorLanguageForNow()
    {
        // Resetting the language pref to 10 does not reload the text. The labels still use
        // inspector language 2 until CallDictionary 10 is called.
        Run(MenuTests.Reader("res:Dictionary") + "set Reader xmlReader.currentLanguage 2\nactive Reader true\nrun 0.02");
        Assert.Equal(10, PlayerPrefs.GetInt("language"));
        Assert.Equal("Jugar", Label("playBtn"));
        Run("call Reader xmlReader.CallDictionary 10");
        Assert.Equal("Oyna", Label("playBtn"));
        Assert.Equal("Azami Hız", Label("speed1"));
    }

    [Fact]
    public void MissingDictionaryKeyBlanksItsLabel()
    {
        Run(MenuTests.Reader("null") + "set playBtn Text.text old");
        // The dictionary has a garage entry but no play entry, so the play label is blanked rather
        // than left as "old".
        Get<xmlReader>("Reader").dictionary = new TextAsset { text = "<languages><language><name>Bare</name><garage>Hangar</garage></language></languages>" };
        Run("set Reader xmlReader.currentLanguage 0\nactive Reader true\nrun 0.02");
        Assert.Equal("", Label("playBtn"));
        Assert.Equal("Hangar", Label("garageBtn"));
    }

    [Fact]
    public void LangReadsTheNamedLanguagesText()
    {
        // Looks up strings in the language named by the second argument. A key missing from that
        // language yields null.
        Assert.Equal("Tek Oyunculu", new Lang("", "TR", false).getString("singleplayer"));
        Assert.Equal("Одиночная игра", new Lang("", "Russian", false).getString("singleplayer"));
        Assert.Null(new Lang("", "English", false).getString("quit"));
    }

    [Fact]
    public void MusicPlayerCanStartEveryOneOfItsSources()
    {
        // The source is picked at random. Across 100 fresh engines, each of the five sources must
        // start at least once.
        var started = new bool[5];
        for (int i = 0; i < 100; i++)
        {
            Engine.Reset();
            Run("new S0\nnew S1\nnew S2\nnew S3\nnew S4\nadd S0 AudioSource\nadd S1 AudioSource\nadd S2 AudioSource\nadd S3 AudioSource\nadd S4 AudioSource\n"
                + "new Music\nadd Music MusicPlayer\nset Music MusicPlayer.list [@S0 @S1 @S2 @S3 @S4]\nrun 0.02");
            for (int s = 0; s < 5; s++) started[s] |= Get<AudioSource>("S" + s).isPlaying;
        }
        Assert.All(started, Assert.True);
    }

    [Fact]
    public void FrameRateLabelFontIsSizedLikeItsBox()
    {
        // The logged label rectangle and font are both 21 high.
        Run("new Fps\nadd Fps FPSDisplay\nrun 0.02");
        Assert.Contains("height:21.00) font 21\n", Output.Replace("\r", ""));
    }
}
