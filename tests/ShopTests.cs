/*
 * Drives shop, garage and menu behaviours through text scripts passed to Run, then checks which
 * objects are active, label text, saved PlayerPrefs values and the current scene name. Scripts
 * create objects, attach components, fill fields with values or @-references, seed prefs, call
 * methods, click objects and advance time. Builder methods return script text that a test puts
 * before its own steps. Scene state carries over between Run calls in one test, so later steps see
 * earlier purchases, activations and scene changes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Maps, tracks, cars, upgrades, skins, panels, ads and money labels.
public class ShopTests : GameTest
{
    /// <summary>
    /// Builds nine map slots and wires them into one SelectMap so that index i of Maps matches
    /// index i of MapFrames. The Go object's LoadTargetScene points at the picker, and the closing
    /// "run 0.02" lets start-up code run before the test acts.
    /// </summary>
    private static string Maps()
    {
        // For i = 0 this yields "new Map0\nnew Inside0 Map0\nnew Frame0\nadd Frame0 Image\n";
        // every Frame needs an Image because the test reads its colour.
        string maps = string.Concat(Enumerable.Range(0, 9).Select(i => $"new Map{i}\nnew Inside{i} Map{i}\nnew Frame{i}\nadd Frame{i} Image\n"));
        // The "@Map0 … @Map8" order sets the array order, so reordering it would shift which slot
        // the asserts inspect.
        return "new Picker\nadd Picker SelectMap\n" + maps
            + "set Picker SelectMap.Maps [" + string.Join(" ", Enumerable.Range(0, 9).Select(i => "@Map" + i)) + "]\n"
            + "set Picker SelectMap.MapFrames [" + string.Join(" ", Enumerable.Range(0, 9).Select(i => "@Frame" + i)) + "]\n"
            + "new Go\nadd Go Button\nadd Go LoadTargetScene\nset Go LoadTargetScene.selecedMap @Picker\nrun 0.02\n";
    }

    [Fact]
    public void ChosenMapIsShownFramedAndLoadedAfterASecond()
    {
        // Calling selectMap3 should leave selecetMap at 5, show Inside2, hide Map0, and paint
        // Frame2 red while the other frames stay black.
        Run(Maps() + "call Picker SelectMap.selectMap3");
        Assert.Equal(5, Get<SelectMap>("Picker").selecetMap);
        Assert.True(Obj("Inside2").activeSelf);
        Assert.False(Obj("Map0").activeSelf);
        Assert.Equal(Color.red, Get<Image>("Frame2").color);
        Assert.Equal(Color.black, Get<Image>("Frame0").color);
        // SlectMap 8 picks the target, and the two LoadSceneNum calls pass 99 and -1. After 0.9 s
        // the button is disabled and the menu is still loaded; 0.2 s later the scene is "8". So
        // the load lands between 0.9 and 1.1 s and follows the SlectMap argument.
        Run("call Picker SelectMap.SlectMap 8\ncall Go LoadTargetScene.LoadSceneNum 99\ncall Go LoadTargetScene.LoadSceneNum -1\nrun 0.9");
        Assert.False(Get<Button>("Go").interactable);
        Assert.True(Obj("Map3").activeSelf);
        Assert.Equal("MenuNOVFX+", Scene());
        Run("run 0.2");
        Assert.Equal("8", Scene());
        // A fresh LoadTargetScene with no picker assigned is called with 0, and the scene must
        // still be the menu straight after the call.
        Run("new Go\nadd Go LoadTargetScene\ncall Go LoadTargetScene.LoadSceneNum 0");
        Assert.Equal("MenuNOVFX+", Scene());
    }

    [Fact]
    public void TrackShopShowsLocksAndBuysWhenThePurseCoversThePrice()
    {
        // All nine levels start inactive, so if L3 is active after start-up, the shop script must
        // have turned it on.
        string levels = string.Concat(Enumerable.Range(0, 9).Select(i => $"new L{i}\nactive L{i} false\n"));
        // The shop stays inactive until every field is set and is activated last, so its start-up
        // code sees a complete setup with 600 coins.
        Run("pref PlayerMoney 600\nnew Shop\nactive Shop false\nadd Shop LevelBuyScript\n" + Fields("Shop", "LevelBuyScript", "Text", "moneyText", "moneyTextMap")
            + levels + "set Shop LevelBuyScript.levels [" + string.Join(" ", Enumerable.Range(0, 9).Select(i => "@L" + i)) + "]\nactive Shop true\nrun 0.02");
        Assert.True(Obj("L3").activeSelf);
        Assert.Equal("600", Label("moneyTextMap"));
        // A price of 700 is above the 600 purse and must not unlock; 600 equals the purse and
        // succeeds, leaving 0.
        Run("call Shop LevelBuyScript.BuyLevel3 700");
        Assert.Equal(0, PlayerPrefs.GetInt("Level3"));
        Run("call Shop LevelBuyScript.BuyLevel3 600");
        Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.False(Obj("L3").activeSelf);
        Assert.Equal("0", Label("moneyText"));
    }

    [Fact]
    public void LevelPagerWrapsUnlocksAndLoadsOnce()
    {
        // With three levels at prices 0, 100 and 200, Sol from index 0 wraps to index 2. That
        // shows "3/3", "200" and the texture "three".
        Run(@"new Pager
add Pager levelSon
new Picture
add Picture RawImage
set Pager levelSon.Tiklanacak @Picture
set Pager levelSon.image [one two three]
set Pager levelSon.leveldeger [0 100 200]
" + Fields("Pager", "levelSon", "Text", "text", "dollar") + "call Pager levelSon.Sol");
        Assert.Equal(2, Get<levelSon>("Pager").deger);
        Assert.Equal("3/3", Label("text"));
        Assert.Equal("200", Label("dollar"));
        Assert.Equal("three", Get<RawImage>("Picture").texture.name);
        // Having exactly 200 against a price of 200 does not unlock, and Yukle on a locked level
        // keeps the menu scene, so the purse must exceed the price.
        Run("pref money 200\ncall Pager levelSon.KilitAc\ncall Pager levelSon.Yukle");
        Assert.True(Obj("Pager").activeSelf);
        Assert.Equal("MenuNOVFX+", Scene());
        // With 250 the unlock succeeds: 250 − 200 leaves 50, the key Level3 (index 2 + 1) becomes
        // 1 and the pager hides itself.
        Run("pref money 250\ncall Pager levelSon.KilitAc");
        Assert.False(Obj("Pager").activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
        // The Sag/Sol pair ends back on the third level, and Yukle now loads scene "3".
        Run("call Pager levelSon.Sag\ncall Pager levelSon.Sol\ncall Pager levelSon.Yukle");
        Assert.Equal("3", Scene());
    }

    /// <summary>
    /// Builds one singleSagsol arrow. Both arrows share the picked renderer, price, counter, lock
    /// and weather objects, and each names the other through Diger so the two stay in step. Level
    /// prices are 0, 500 and 900.
    /// </summary>
    private static string Arrow(string name, string other, bool right)
    {
        // The text begins with "new {name}", which callers strip because Right and Left are
        // created up front; that lets each arrow's @other reference resolve.
        return $@"new {name}
add {name} AudioSource
add {name} singleSagsol
set {name} singleSagsol.sag {(right ? "true" : "false")}
set {name} singleSagsol.Diger @{other}
set {name} singleSagsol.Sİngle @Picked
set {name} singleSagsol.leveller [l0 l1 l2]
set {name} singleSagsol.paralar [0 500 900]
set {name} singleSagsol.LevelPara @Price
set {name} singleSagsol.pro @Counter
set {name} singleSagsol.Lock @Lock
set {name} singleSagsol.Gunesli @Sun
set {name} singleSagsol.Yagmurlu @Rain
set {name} singleSagsol.Karli @Snow
set {name} singleSagsol.Gace @Night
";
    }

    [Fact]
    public void LevelPickerStepsShowsTheLockBuysAndStarts()
    {
        Run(@"new Picked
add Picked MeshRenderer
add Picked Basla
new Price
new PriceText Price
add PriceText TextMesh
new Counter
add Counter TextMesh
new Lock
add Lock satinAl
new Sun
new Rain
new Snow
new Night
new Right
new Left
" + Arrow("Right", "Left", true).Replace("new Right\n", "") + Arrow("Left", "Right", false).Replace("new Left\n", "") + "click Left");
        // Clicking Left from the first level wraps to the third: the counter reads "3/3" and Night
        // is shown.
        Assert.Equal("3/3", Label("Counter"));
        Assert.True(Obj("Night").activeSelf);
        // Two Right clicks go 2 → 0 → 1. Left's sayi follows to 1, the lock shows a price of 500,
        // Sun is shown and the material becomes l1.
        Run("click Right\nclick Right");
        Assert.Equal(1, Get<Basla>("Picked").Level);
        Assert.Equal(1, Get<singleSagsol>("Left").sayi);
        Assert.True(Obj("Lock").activeSelf);
        Assert.Equal(500, Get<satinAl>("Lock").money);
        Assert.Equal("500", Label("PriceText"));
        Assert.True(Obj("Sun").activeSelf);
        Assert.Equal("l1", Get<MeshRenderer>("Picked").material.name);
        // Clicking the picked level while it is locked does not load a scene.
        Run("click Picked");
        Assert.Equal("MenuNOVFX+", Scene());
        // With 600 coins the lock click spends 500 and leaves 100. It saves Level2 (index 1 + 1),
        // and Basla then loads scene "2".
        Run("pref money 600\nclick Lock");
        Assert.False(Obj("Lock").activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Run("click Picked");
        Assert.Equal("2", Scene());
    }

    /// <summary>
    /// Builds a garage with eight cars named "0" to "7". The object stays inactive until every
    /// ChangeCar and UpgradeCarScript field is set, so start-up seeds its prefs against a full
    /// setup. It is public so other tests can reuse it.
    /// </summary>
    public static string Garage()
    {
        string cars = string.Concat(Enumerable.Range(0, 8).Select(i => $"new {i}\nadd {i} RCC_CarControllerV3\n"));
        return "new Garage\nactive Garage false\nadd Garage ChangeCar\nadd Garage UpgradeCarScript\n"
            + Fields("Garage", "ChangeCar", "Text", "playerMoney", "playerMoney2", "playerCrystal", "wheelType", "totalGear", "maxEngineTorque",
                "maxBreakTorque", "maxSpeed", "revLimiter", "NosAmount", "turbo", "carPrice")
            + "new CrystalPanel\nnew carPriceCrystal CrystalPanel\nadd carPriceCrystal Text\nset Garage ChangeCar.carPriceCrystal @carPriceCrystal\n"
            + "new carLock\nset Garage ChangeCar.carLock @carLock\nnew buyingWithCrystal\nset Garage ChangeCar.buyingWithCrystal @buyingWithCrystal\n"
            + "new customizeButton\nset Garage ChangeCar.customizeButton @customizeButton\n"
            + cars + "set Garage ChangeCar.Cars [@0 @1 @2 @3 @4 @5 @6 @7]\n"
            + Fields("Garage", "UpgradeCarScript", "Text", "MoneyText", "acceloUpgradeButton", "maxSpeedUpgradeButton", "brakeUpgradeButton", "nosUpgradeButton")
            + Fields("Garage", "UpgradeCarScript", "Image", "acceloImage", "maxSpeedImage", "brakeImage", "nosImage")
            + "active Garage true\nrun 0.02\n";
    }

    [Fact]
    public void GarageSeedsStatsBrowsesAndBuysWithCoinsOrCrystals()
    {
        // Start-up seeds per-car stats such as 1maxSpeed = 215, a purse of 1000 and ownership of
        // car 0.
        Run(Garage());
        Assert.Equal(215f, PlayerPrefs.GetFloat("1maxSpeed"));
        Assert.Equal(1000, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("0"));
        Run("call Garage ChangeCar.Next");
        Assert.True(Obj("1").activeSelf);
        Assert.False(Obj("0").activeSelf);
        Assert.Equal("2000", Label("carPrice"));
        Assert.Equal("215", Label("maxSpeed"));
        // Car 1 costs 2000, so buying with 1000 fails; with 2500 the purchase leaves 500. It makes
        // car 1 current, copies its 215 top speed into maxSpeed and hides the lock.
        Run("call Garage ChangeCar.BuyItem");
        Assert.Equal(0, PlayerPrefs.GetInt("1"));
        Run("pref PlayerMoney 2500\ncall Garage ChangeCar.BuyItem");
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        Assert.Equal(500, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("currentCar"));
        Assert.Equal(215f, PlayerPrefs.GetFloat("maxSpeed"));
        Assert.False(Obj("carLock").activeSelf);
        // Car 2 is priced at 15 crystals. Buying with none fails; with 20 it succeeds and leaves
        // 5.
        Run("call Garage ChangeCar.Next\ncall Garage ChangeCar.BuyWithCrystal");
        Assert.Equal("15", Label("carPriceCrystal"));
        Assert.Equal(0, PlayerPrefs.GetInt("2"));
        Run("pref PlayerCrystal 20\ncall Garage ChangeCar.BuyWithCrystal");
        Assert.Equal(1, PlayerPrefs.GetInt("2"));
        Assert.Equal(5, PlayerPrefs.GetInt("PlayerCrystal"));
        // Stepping back to car 1 and applying keeps currentCar at 1.
        Run("call Garage ChangeCar.Prev\ncall Garage ChangeCar.ApplyCarChange");
        Assert.Equal(1, PlayerPrefs.GetInt("currentCar"));
    }

    [Fact]
    public void UpgradeBuysTheNextLevelRaisesTheStatAndRedrawsThePanel()
    {
        // With 5000 coins, one speed upgrade costs 1500 and leaves 3500. It sets upgradeSpeed0 to
        // 1 and car 0's top speed to 210, shows "2000$" as the next price and sets the bar fill to
        // 0.333.
        Run(Garage() + "pref PlayerMoney 5000\ncall Garage UpgradeCarScript.CarUpgradeSpeed");
        Assert.Equal(1, PlayerPrefs.GetInt("upgradeSpeed0"));
        Assert.Equal(210f, PlayerPrefs.GetFloat("0maxSpeed"));
        Assert.Equal(3500, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal("3500", Label("MoneyText"));
        Assert.Equal("2000$", Label("maxSpeedUpgradeButton"));
        Assert.Equal("210", Label("maxSpeed"));
        Assert.Equal(0.333f, Get<Image>("maxSpeedImage").fillAmount);
    }

    [Fact]
    public void CarColourGoesOnTheFirstActiveBody()
    {
        string bodies = string.Concat(Enumerable.Range(0, 6).Select(i => $"new B{i}\nadd B{i} MeshRenderer\n"));
        // B0 is inactive, so the paint must go to B1, the first active body, and leave B2 white.
        Run(bodies + "active B0 false\nnew Paint\nadd Paint ChangeCarColor\nset Paint ChangeCarColor.CarBody [@B0 @B1 @B2 @B3 @B4 @B5]\ncall Paint ChangeCarColor.Red");
        Assert.Equal(Color.red, Get<MeshRenderer>("B1").material.color);
        Assert.Equal("Legacy Shaders/VertexLit", Get<MeshRenderer>("B1").material.shader.name);
        Assert.Equal(Color.white, Get<MeshRenderer>("B2").material.color);
    }

    /// <summary>
    /// Builds one adamSec arrow over three skins priced 0, 300 and 600. It targets the Rider
    /// renderer and the shared Buy button, and names the opposite arrow through diger.
    /// </summary>
    private static string SkinArrow(string name, string other, bool right)
    {
        return $@"new {name}
add {name} adamSec
set {name} adamSec.sag {(right ? "true" : "false")}
set {name} adamSec.diger @{other}
set {name} adamSec.mat [skin0 skin1 skin2]
set {name} adamSec.Adam [@Rider]
set {name} adamSec.Para [0 300 600]
set {name} adamSec.ParaText @PriceText
set {name} adamSec.SatinAlButton @Buy
";
    }

    [Fact]
    public void RiderSkinsAndBikeColoursAreShownBoughtAndWorn()
    {
        // Prev is created before both arrows so that Next's @Prev resolves; Prev's own builder
        // line is stripped to avoid a second object.
        Run(@"new Rider
add Rider SkinnedMeshRenderer
new PriceTag
new PriceText PriceTag
add PriceText TextMesh
new Buy
add Buy AdamAl
new Dollar
set Buy AdamAl.Dollar @Dollar
new Prev
" + SkinArrow("Next", "Prev", true) + SkinArrow("Prev", "Next", false).Replace("new Prev\n", "") + "run 0.02\nclick Next");
        // One Next click shows skin1 at 300, moves Prev's deger to 1 and hands the price to the
        // Buy button.
        Assert.Equal("skin1", Get<SkinnedMeshRenderer>("Rider").material.name);
        Assert.Equal("300", Label("PriceText"));
        Assert.Equal(1, Get<adamSec>("Prev").deger);
        Assert.Equal(300, Get<AdamAl>("Buy").Para);
        // A purse of 300 does not buy a 300 skin. With 301 the purchase goes through: it leaves 1,
        // records adam1 and acilanAdam = 1, and hides Dollar.
        Run("pref money 300\nclick Buy");
        Assert.Equal(0, PlayerPrefs.GetInt("adam1"));
        Run("pref money 301\nclick Buy");
        Assert.Equal(1, PlayerPrefs.GetInt("adam1"));
        Assert.Equal(1, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("acilanAdam"));
        Assert.False(Obj("Dollar").activeSelf);
        // New wearers read the unlocked skin at start-up, so Body gets skin1.
        Run("new Body\nadd Body MeshRenderer\nnew Worn\nadd Worn adamMat\nset Worn adamMat.mat [skin0 skin1 skin2]\nset Worn adamMat.Adam [@Body]\n"
            + "new Ragdoll\nadd Ragdoll adamRagdoll\nset Ragdoll adamRagdoll.mat [skin0 skin1 skin2]\nset Ragdoll adamRagdoll.Adam [@Rider]\nrun 0.02");
        Assert.Equal("skin1", Get<MeshRenderer>("Body").material.name);
        // A bike-colour AdamAl with deger 2 records bisikletRenk2 and secilenRenk as 2 and leaves
        // the purse at 1.
        Run("new Paint\nadd Paint AdamAl\nset Paint AdamAl.BisikletRengi true\nset Paint AdamAl.deger 2\nset Paint AdamAl.Dollar @Dollar\nclick Paint");
        Assert.Equal(1, PlayerPrefs.GetInt("bisikletRenk2"));
        Assert.Equal(2, PlayerPrefs.GetInt("secilenRenk"));
        Assert.Equal(1, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void PanelsOpenAndClose()
    {
        // OpenPanel shows the inactive panel; kapat.Kapa later hides both the panel and the box.
        Run("new Panel\nactive Panel false\nnew Box\nnew Shop\nadd Shop ShopButton\nset Shop ShopButton.IAPPanel @Panel\ncall Shop ShopButton.OpenPanel");
        Assert.True(Obj("Panel").activeSelf);
        Run("call Shop ShopButton.ClosePanel\ncall Shop ShopButton.OpenPanel\nnew Close\nadd Close kapat\nset Close kapat.Panel @Panel\nset Close kapat.box @Box\ncall Close kapat.Kapa");
        Assert.False(Obj("Panel").activeSelf);
        Assert.False(Obj("Box").activeSelf);
    }

    [Fact]
    public void RewardedVideoPaysOnlyForAFinishedAd()
    {
        // Before an ad is ready, Rewarded pays nothing and the offer button stays
        // non-interactable.
        Run("new Ads\nadd Ads PlayAds\n" + Fields("Ads", "PlayAds", "Text", "PlayerM", "Text2")
            + "new Offer\nadd Offer Image\nadd Offer Button\nadd Offer changeSize\nrun 0.02\ncall Ads PlayAds.ShowAds\ncall Ads PlayAds.Rewarded");
        Assert.False(PlayerPrefs.HasKey("PlayerMoney"));
        Assert.False(Get<Button>("Offer").interactable);
        // The test marks the rewarded video as ready and finished; after the run lets the script
        // notice, Rewarded pays 1500 and updates Text2.
        Advertisement.readyForTest.Add("rewardedVideo");
        Advertisement.resultForTest = ShowResult.Finished;
        Run("run 0.02\ncall Ads PlayAds.Rewarded");
        Assert.True(Get<Button>("Offer").interactable);
        Assert.Equal(1500, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.Equal("1500", Label("Text2"));
    }

    [Fact]
    public void GameLeavesOrChangesScene()
    {
        Run("new Door\nadd Door Gecis\ncall Door Gecis.BolumYukle 4");
        Assert.Equal("4", Scene());
        // Clicking exitt both requests quit and plays its AudioSource.
        Run("new Exit\nadd Exit AudioSource\nadd Exit exitt\nclick Exit");
        Assert.True(Engine.quitRequested);
        Assert.True(Get<AudioSource>("Exit").isPlaying);
        // The flag is reset so the next check proves OyundanCik sets it on its own.
        Engine.quitRequested = false;
        Run("new Door\nadd Door Gecis\ncall Door Gecis.OyundanCik");
        Assert.True(Engine.quitRequested);
        // Carriage returns are removed so the "quit" then "Cikildi" check holds for either line
        // ending.
        Assert.Contains("quit\nCikildi", Output.Replace("\r", ""));
    }

    [Fact]
    public void BackgroundColourAnswersThePickerAndTakesThePickedColour()
    {
        // At start-up the picker takes the camera's existing blue background; Pick then pushes red
        // back to the camera.
        Run("new Cam\nadd Cam Camera\nadd Cam CameraBgColor\nset Cam Camera.backgroundColor blue\nnew Picker\nadd Picker ColorPicker\nset Picker ColorPicker.receiver @Cam\nrun 0.02");
        Assert.Equal(Color.blue, Get<ColorPicker>("Picker").color);
        Run("call Picker ColorPicker.Pick red");
        Assert.Equal(Color.red, Get<Camera>("Cam").backgroundColor);
    }

    [Fact]
    public void MoneyLabelsShowTheSavedCounts()
    {
        // Coins and Other show the money pref as "70". Turning iccek off makes Drinks show the
        // icecek count with an "x" prefix.
        Run("pref money 70\npref icecek 3\nnew Coins\nadd Coins Text\nadd Coins money\nnew Drinks\nadd Drinks Text\nadd Drinks money\nset Drinks money.iccek false\nnew Other\nadd Other Text\nadd Other monney\nrun 0.02");
        Assert.Equal("70", Label("Coins"));
        Assert.Equal("x3", Label("Drinks"));
        Assert.Equal("70", Label("Other"));
    }
}
