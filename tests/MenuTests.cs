/*
 * Drives the menu's scripts through the host's text commands and checks what they leave in saved
 * prefs, component fields, label colours and audio. Each test wires objects with new, add and set
 * lines and lets time pass with run. It then presses an object with click or invokes a method with
 * call. Settings, RaceHud and Reader hold object setups shared by several tests. Prefs saved
 * before a load and rebuild are expected to shape the rebuilt objects, which is how restoring is
 * tested.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using net.krej.AutoQualityChooser;

// The menu and its settings.
public class MenuTests : GameTest
{
    [Fact]
    public void MenuCameraEasesToTheChosenScreenAndBack()
    {
        // New objects start at the origin, so the camera starts at z 0. With KameraHiz and
        // KameraRot at 2, the three seconds of run 3 are expected to bring it past z 90, near
        // MultiPos at 100.
        Run(@"new Cam
tag Cam MainCamera
add Cam Camera
add Cam CameraMenu
new MultiPos
move MultiPos 0,0,100
new MultiLook
move MultiLook 0,0,200
set Cam CameraMenu.MulitplayerPos @MultiPos
set Cam CameraMenu.MultiBak @MultiLook
set Cam CameraMenu.KameraHiz 2
set Cam CameraMenu.KameraRot 2
new Multi
add Multi AudioSource
add Multi multiplayerr
new Back
add Back AudioSource
add Back backk
run 0.1
click Multi
run 3");
        Assert.True(Get<CameraMenu>("Cam").multiplayer);
        Assert.True(Obj("Cam").transform.position.z > 90);
        Run("click Back\nrun 3");
        Assert.False(Get<CameraMenu>("Cam").multiplayer);
        Assert.True(Obj("Cam").transform.position.z < 10);
    }

    [Fact]
    public void ControlSchemeLabelsSaveTheChoiceAndChooseHidesThePanel()
    {
        // All three labels start grey so the test can see which one a click turns white. Each
        // label's script holds the other two labels.
        Run(@"new Button
add Button TextMesh
add Button AudioSource
new Tilt
add Tilt TextMesh
add Tilt AudioSource
new Joy
add Joy TextMesh
add Joy AudioSource
set Button TextMesh.color gray
set Tilt TextMesh.color gray
set Joy TextMesh.color gray
add Button buttonn
add Tilt aceloo
add Joy JoyStickk
set Button buttonn.tilt @Tilt
set Button buttonn.button1 @Joy
set Tilt aceloo.button @Button
set Tilt aceloo.button1 @Joy
set Joy JoyStickk.button @Button
set Joy JoyStickk.button1 @Tilt
new Panel
add Panel choose
set Panel choose.Panel @Panel
run 0.02
click Tilt");
        Assert.Equal(1, PlayerPrefs.GetInt("kontrol"));
        Assert.Equal(Color.white, Colour("Tilt"));
        Assert.Equal(Color.gray, Colour("Button"));
        Assert.Equal(Color.gray, Colour("Joy"));
        Run("call Panel choose.joy");
        Assert.Equal(2, PlayerPrefs.GetInt("kontrol"));
        Assert.False(Obj("Panel").activeSelf);
    }

    [Fact]
    public void SoundOffMutesTheListenerAndSoundOnRestoresIt()
    {
        // Pressing Off is expected to mute the listener and store sound as 1. On then restores
        // volume 1 and stores 0.
        Run(@"new On
add On TextMesh
add On AudioSource
new Off
add Off TextMesh
add Off AudioSource
add On soundon
add Off soundoff
set On soundon.off @Off
set Off soundoff.off @On
run 0.02
click Off");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal(Color.gray, Colour("On"));
        Run("click On");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Equal(Color.gray, Colour("Off"));
    }

    [Fact]
    public void MusicOffSilencesTheMainCameraAndSavesIt()
    {
        // Cam carries the MainCamera tag and the AudioSource that pressing Off is expected to
        // disable.
        Run(@"new Cam
tag Cam MainCamera
add Cam Camera
add Cam AudioSource
new On
add On TextMesh
new Off
add Off TextMesh
add Off AudioSource
add Off musicOff
set Off musicOff.off @On
run 0.02
click Off");
        Assert.False(Get<AudioSource>("Cam").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Equal(Color.gray, Colour("On"));
    }

    [Fact]
    public void VibrationOffSavesAndVibratesAsFeedback()
    {
        // The vibration is checked only as the word vibrate in the console output that the base
        // class captures.
        Run(@"new On
new Off
add On TextMesh
add Off TextMesh
add On vibirationOn
add Off vibirationOff
set On vibirationOn.Off @Off
set Off vibirationOff.On @On
run 0.02
click Off");
        Assert.Equal(1, PlayerPrefs.GetInt("vib"));
        Assert.Equal(Color.grey, Colour("On"));
        Assert.Contains("vibrate", Output);
        Run("click On");
        Assert.Equal(0, PlayerPrefs.GetInt("vib"));
        Assert.Equal(Color.grey, Colour("Off"));
    }

    [Fact]
    public void GraphicsLabelsSetQualityAndTerrainDetail()
    {
        // High is expected to give quality 2, both saved and applied, and a terrain detail density
        // of 0.6. Mid then lowers the density to 0.2.
        Run(@"new Ground
add Ground Terrain
add Ground terraindetail
new Low
add Low TextMesh
add Low AudioSource
new Mid
add Mid TextMesh
add Mid AudioSource
new High
add High TextMesh
add High AudioSource
add Low loww
add Mid golgeli
add High highh
set Low loww.Terainn @Ground
set Low loww.normal @Mid
set Low loww.high @High
set Mid golgeli.Terainn @Ground
set Mid golgeli.low @Low
set Mid golgeli.high @High
set High highh.Terainn @Ground
set High highh.normal @Mid
set High highh.low @Low
run 0.02
click High");
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(2, PlayerPrefs.GetInt("quality"));
        Assert.Equal(0.6f, Get<Terrain>("Ground").detailObjectDensity);
        Assert.Equal(Color.gray, Colour("Low"));
        Run("click Mid");
        Assert.Equal(0.2f, Get<Terrain>("Ground").detailObjectDensity);
        // pref sets QualityLevel before each windzonee object is added. The one made under level 1
        // is expected to switch itself off, and the one made under level 2 to stay on.
        Run("pref QualityLevel 1\nnew WindLow\nadd WindLow windzonee\nrun 0.02\npref QualityLevel 2\nnew WindHigh\nadd WindHigh windzonee\nrun 0.02");
        Assert.False(Obj("WindLow").activeSelf);
        Assert.True(Obj("WindHigh").activeSelf);
    }

    /// <summary>
    /// Settings is activated only after every field is wired, so OYSetting starts with all
    /// references set. musicClip is plain text, which the stub turns into a blank asset named
    /// theme, and the music test checks that name.
    /// </summary>
    private const string Settings = @"new Settings
active Settings false
add Settings OYSetting
new Music
add Music AudioSource
new Sfx
add Sfx AudioSource
set Settings OYSetting.musicPlayer @Music
set Settings OYSetting.sfxPlayer @Sfx
set Settings OYSetting.musicClip theme
new MusicToggle
add MusicToggle Toggle
new SfxToggle
add SfxToggle Toggle
set Settings OYSetting.musicToggle @MusicToggle
set Settings OYSetting.SFXToggle @SfxToggle
new Q0
new Q1
new Q2
new Q3
new Q4
add Q0 Button
add Q1 Button
add Q2 Button
add Q3 Button
add Q4 Button
set Settings OYSetting.qualityLevels [@Q0 @Q1 @Q2 @Q3 @Q4]
new Nick0
add Nick0 Text
new Nick1
add Nick1 Text
set Settings OYSetting.nickName [@Nick0 @Nick1]
new Chooser
add Chooser AutoQualityChooser
set Settings OYSetting.aqc @Chooser
new NameField
add NameField InputField
set Settings OYSetting.playerName @NameField
new Tick
active Tick false
set Settings OYSetting.tick @Tick
new Shown
add Shown Text
set Settings OYSetting.playerNickName @Shown
active Settings true
run 0.02
";

    [Fact]
    public void FirstLaunchNamesThePlayerAndChangePlayerNameSavesTheTypedName()
    {
        // With no saved name, the first start is expected to make one beginning with Racer and
        // show it in both nickname labels.
        Run(Settings);
        string name = PlayerPrefs.GetString("PlayerName");
        Assert.StartsWith("Racer ", name);
        Assert.Equal(name, Label("Nick0"));
        Assert.Equal(name, Label("Nick1"));
        Run("set NameField InputField.text Deniz\ncall Settings OYSetting.ChangePlayerName");
        Assert.Equal("Deniz", PlayerPrefs.GetString("PlayerName"));
        Assert.Equal("Deniz", Label("Shown"));
        Assert.True(Obj("Tick").activeSelf);
        // After run 1 the panel is deactivated, and 4.1 more seconds are expected to hide the tick
        // that saving the name showed.
        Run("run 1\nactive Settings false\nrun 4.1");
        Assert.False(Obj("Tick").activeSelf);
    }

    [Fact]
    public void SavedQualityLevelIsRestoredAndPresetsDisableTheirOwnButton()
    {
        // A QualityLevel of 1 saved ahead of the build is expected to be applied, to disable its
        // own button Q1 and to turn off the automatic chooser.
        Run("pref PlayerName Deniz\npref QualityLevel 1\n" + Settings);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.False(Get<Button>("Q1").interactable);
        Assert.False(Get<AutoQualityChooser>("Chooser").enabled);
        // Saving 4 is expected to move the disabled button from Q1 to Q4. ChangeQualityLevel then
        // applies level 4.
        Run("call Settings OYSetting.SetMobilMaximumQuality");
        Assert.Equal(4, PlayerPrefs.GetInt("QualityLevel"));
        Assert.True(Get<Button>("Q1").interactable);
        Assert.False(Get<Button>("Q4").interactable);
        Run("call Settings OYSetting.ChangeQualityLevel");
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        Assert.False(Get<Button>("Q4").interactable);
        Assert.True(Get<Button>("Q0").interactable);
    }

    [Fact]
    public void MusicAndEffectsTogglesSetVolumesAndSave()
    {
        Run(Settings);
        Assert.True(Get<AudioSource>("Music").isPlaying);
        Assert.Equal("theme", Get<AudioSource>("Music").clip.name);
        // Only the music toggle is off. SetMusic is therefore expected to save 0 and silence the
        // music source, while SetSFX saves 1 and gives the effects source 0.9.
        Run("set MusicToggle Toggle.isOn false\ncall Settings OYSetting.SetMusic\ncall Settings OYSetting.SetSFX");
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.Equal(0, Get<AudioSource>("Music").volume);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("sfx"));
        Assert.Equal(0.9f, Get<AudioSource>("Sfx").volume);
        // load 3 and a fresh Settings build are expected to read the saved effects choice back
        // into volume 0 and an unticked toggle.
        Run("set SfxToggle Toggle.isOn false\ncall Settings OYSetting.SetSFX\nload 3\n" + Settings);
        Assert.Equal(0, Get<AudioSource>("Sfx").volume);
        Assert.False(Get<Toggle>("SfxToggle").isOn);
    }

    [Fact]
    public void SteeringModeIsSavedInTheMenuAndAppliedInARace()
    {
        Run(Settings + "call Settings OYSetting.SteerWheelVoid");
        Assert.Equal(1, PlayerPrefs.GetInt("steerWheel"));
        Assert.Equal(0, PlayerPrefs.GetInt("keys"));
        Assert.Equal(1, PlayerPrefs.GetInt("Steering"));
        Assert.Equal(0, PlayerPrefs.GetInt("Arrow"));
        // Each steering mode is checked only after load 3 and a fresh Settings build, through the
        // shared settings instance.
        Run("load 3\n" + Settings);
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering);
        Run("call Settings OYSetting.AccelometerVoid\nload 3\n" + Settings);
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.Equal(1, PlayerPrefs.GetInt("Accelo"));
    }

    // An inactive xmlReader with every label and a LanguageChooser, as the menu holds them.
    public static string Reader(string dictionary)
    {
        // Makes one same-named Text object for each public Text field of xmlReader. For a field
        // playBtn, Fields gives new playBtn, add playBtn Text and set Reader xmlReader.playBtn
        // @playBtn.
        var fields = typeof(xmlReader).GetFields().Where(f => f.FieldType == typeof(Text)).Select(f => f.Name).ToArray();
        return "new Reader\nactive Reader false\nadd Reader xmlReader\nset Reader xmlReader.dictionary " + dictionary + "\n"
            + Fields("Reader", "xmlReader", "Text", fields) + "new Chooser\nadd Chooser LanguageChooser\nset Chooser LanguageChooser.reader @Reader\nset Reader xmlReader.lc @Chooser\n";
    }

    [Fact]
    public void LanguageIsRestoredAtStartAndChosenFromTheButtons()
    {
        // A saved language of 1 is expected to pick the German entries of res:Dictionary.
        // SelectFrench then saves 4 and relabels the buttons in French.
        Run("pref language 1\n" + Reader("res:Dictionary") + "active Reader true\nrun 0.02");
        Assert.Equal("Spielen", Label("playBtn"));
        Assert.Equal("Deutsch", Get<xmlReader>("Reader").languageName);
        Run("call Chooser LanguageChooser.SelectFrench");
        Assert.Equal(4, PlayerPrefs.GetInt("language"));
        Assert.Equal("Jouer", Label("playBtn"));
        Assert.Equal("Retour", Label("back3"));
    }

    [Fact]
    public void LanguageLabelCyclesThroughTheItemsFile()
    {
        // singleplayer points at the clicked label itself, so each click is expected to step its
        // own text, first to Solo and then to Einzelspieler.
        Run("new Cycle\nadd Cycle TextMesh\nadd Cycle AudioSource\nadd Cycle TestGUI\nset Cycle TestGUI.singleplayer @Cycle\nrun 0.02\nclick Cycle");
        Assert.Equal("Solo", Label("Cycle"));
        Run("click Cycle");
        Assert.Equal("Einzelspieler", Label("Cycle"));
    }

    /// <summary>
    /// new Back BackPanel makes Back a child of BackPanel. Hud stays inactive until its fields are
    /// set.
    /// </summary>
    private const string RaceHud = @"new Rival1
tag Rival1 Ai1
new Rival2
tag Rival2 Ai2
new Rival3
tag Rival3 Ai3
new Hud
active Hud false
add Hud SceneStarter
new Forward
new BackPanel
new Back BackPanel
add Back Text
active Back false
new Rivals
new Arrow0
new Arrow1
new Arrow2
new Clock
add Clock Counter
set Hud SceneStarter.ForwardTimer @Forward
set Hud SceneStarter.BackTimer @Back
set Hud SceneStarter.opponentRacerText @Rivals
set Hud SceneStarter.Counter @Clock
set Hud SceneStarter.miniMapArrow [@Arrow0 @Arrow1 @Arrow2]
active Hud true
";

    [Fact]
    public void GameModeChoiceDecidesTheRaceHud()
    {
        // Time mode saves GameMod 1. After load 3, the HUD is expected to keep only the back timer
        // and to hide the rivals and Rival1.
        Run("new Mode\nadd Mode TimeVSSingle\nrun 0.02\ncall Mode TimeVSSingle.Time\nload 3\n" + RaceHud);
        Assert.Equal(1, PlayerPrefs.GetInt("GameMod"));
        Assert.False(Obj("Forward").activeSelf);
        Assert.True(Obj("Back").activeSelf);
        Assert.False(Obj("Rivals").activeSelf);
        Assert.False(Obj("Arrow2").activeSelf);
        Assert.False(Obj("Rival1").activeSelf);
        // load 0 returns to the menu. Single is then expected to show the forward timer, hide
        // BackPanel and disable the Counter.
        Run("load 0\nnew Mode\nadd Mode TimeVSSingle\ncall Mode TimeVSSingle.Single\nload 3\n" + RaceHud);
        Assert.True(Obj("Forward").activeSelf);
        Assert.False(Obj("BackPanel").activeSelf);
        Assert.False(Get<Counter>("Clock").enabled);
        Assert.True(Obj("Rival1").activeSelf);
    }
}
