/*
 * Loads menu and race label translations from an XML TextAsset and writes the chosen language's
 * strings into a fixed set of UI Text fields. Awake calls Reader, which turns each language
 * element into one string dictionary and appends it to languages in document order, so a
 * language's position in the XML is its index. Start takes the saved index from PlayerPrefs, tells
 * the LanguageChooser which language is active, and calls CallDictionary to fill the labels.
 * CallDictionary is public and can be called again with another index, but Reader must have run
 * first, because CallDictionary indexes languages directly.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System.Xml;
using UnityEngine.SceneManagement;

public class xmlReader : MonoBehaviour
{
    //XmlDocument
    public TextAsset dictionary;
    //Control Language
    public string languageName;
    /// <summary>
    /// Index into languages. Start also reads it from the PlayerPrefs key "language", and
    /// CallDictionary overwrites it with its argument before any lookup.
    /// </summary>
    public int currentLanguage;

    /// <summary>
    /// Labels filled by CallDictionary. Each one it writes must be assigned in the Inspector,
    /// because a missing reference throws there and every label after it keeps its old text.
    /// </summary>
    public Text playBtn;
    public Text garageBtn;
    public Text settingsBtn;
    public Text exitBtn;
    public Text gameBtn;
    public Text controlsBtn;
    public Text returnBtn;
    public Text gameSounds;
    public Text nickName;
    public Text minimum;
    public Text low;
    public Text medium;
    public Text high;
    public Text maximum;
    public Text select;
    public Text accept;
    public Text acceleration;
    public Text buttons;
    public Text steeringWheel;
    public Text price;
    public Text money;
    public Text crystal;
    public Text back;
    public Text customize;
    public Text apply;
    public Text wheelType;
    public Text totalGear;
    public Text engineTorque;
    public Text brake;
    public Text maxSpeed;
    public Text nos;
    public Text turbo;
    public Text singlePlayer;
    public Text timeAttack;
    public Text multiplayer;
    public Text leaderboard;
    public Text race;
    public Text loading;
    public Text pause;
    public Text restart;
    public Text resume;
    public Text mainMenu;
    public Text raceOver;
    public Text watchVideo;
    public Text menu;
    public Text award;
    public Text rank;
    public Text findMatch;
    public Text lang1;
    public Text lang2;
    public Text settings1;
    public Text settings2;
    public Text game1;
    public Text graphics1;
    public Text controls1;
    public Text accept1;
    public Text back1;
    public Text back2;
    public Text back3;
    public Text nickName1;
    public Text price1;
    public Text price2;
    public Text enginetorque1;
    public Text speed1;
    public Text brake1;
    public Text nos1;
    public Text lb1;
    public Text lb2;
    public Text lb3;
    public Text lb4;
    public Text lb5;
    public Text lb6;
    public Text lb7;
    public Text lb8;
    public Text lb9;
    public Text loading1;
    public Text loadingDone1;
    public Text restart1;
    /// <summary>
    /// Scratch dictionary that Reader replaces for each language element before adding it to
    /// languages. After Reader finishes, it refers to the last one built.
    /// </summary>
    private Dictionary<string, string> obj;

    /// <summary>
    /// Receives the Select call that matches the saved index in Start. It is only used when a saved
    /// language already exists.
    /// </summary>
    [SerializeField] public LanguageChooser lc;

    //buttons 
    private string outPlay;
    /// <summary>
    /// Each of these holds the last string its key returned in CallDictionary. A missing key leaves
    /// null here.
    /// </summary>
    private string outGarage;
    private string outSettings;
    private string outExit;
    private string outGame;
    private string outControls;
    private string outReturn;
    private string outGameSounds;
    private string outNickName;
    private string outMin;
    private string outLow;
    private string outMed;
    private string outHigh;
    private string outMax;
    private string outSelect;
    private string outAccept;
    private string outAcceleration;
    private string outButtons;
    private string outSteeringWheel;
    //garage
    private string outPrice;
    private string outMoney;
    private string outCrystal;
    private string outBack;
    private string outCustomize;
    private string outApply;
    private string outWheelType;
    private string outTotalGear;
    private string outEngineTorque;
    private string outbrake;
    private string outMaxSpeed;
    private string outNos;
    private string outTurbo;
    //Main Menu And Play Menu
    private string outSinglePlayer;
    private string outTimeAttack;
    private string outMultiplayer;
    private string outLeaderboard;
    private string outRace;
    //Loading
    private string outLoading;
    //Race
    private string outPause;
    private string outRestart;
    private string outResume;
    private string outMainMenu;
    private string outRaceOver;
    private string outWatchVideo;
    private string outMenu;
    private string outAward;
    private string outRank;
    private string outFindMatch;
    private string outlang1;
    private string outlang2;
    private string outsettings1;
    private string outsettings2;
    private string outgame1;
    private string outgraphics1;
    private string outcontrols1;
    private string outaccept1;
    private string outback1;
    private string outback2;
    private string outback3;
    private string outnickName1;
    private string outprice1;
    private string outprice2;
    private string outacceleration1;
    private string outspeed1;
    private string outbrake1;
    private string outnos1;
    private string outlb1;
    private string outlb2;
    private string outlb3;
    private string outlb4;
    private string outlb5;
    private string outlb6;
    private string outlb7;
    private string outlb8;
    private string outloading1;
    private string outloadingDone1;
    private string outRestart1;

    /// <summary>
    /// One dictionary per language element, in XML order. Start pairs index 0 with lc.SelectEnglish
    /// through 10 with lc.SelectTurkish, while CallDictionary reads the same index from this list.
    /// The chooser and the labels therefore agree only if the XML lists its languages in that same
    /// order.
    /// </summary>
    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    /// <summary>
    /// Reader runs in Awake so the list is filled before this Start, or another script's Start,
    /// calls CallDictionary.
    /// </summary>
    private void Awake()
    {
        Reader();

    }
    /// <summary>
    /// Start runs after Awake, so languages is already built when CallDictionary is reached at the
    /// end.
    /// </summary>
    private void Start()
    {
        //Start Language Option
        if (!PlayerPrefs.HasKey("language"))
        {

            // On first run, 10 is stored but currentLanguage is not read back from it. As a
            // result, lc gets no call and CallDictionary below uses the Inspector value of
            // currentLanguage.
            PlayerPrefs.SetInt("language", 10);

        }
        else
        {
            // A saved value outside 0 to 10 matches no branch, so lc is not told. CallDictionary
            // still uses that value and throws if it is negative or not below languages.Count.
            currentLanguage = PlayerPrefs.GetInt("language");

            if (currentLanguage == 0)
            {

                // These calls only inform lc of the saved choice. The labels themselves are set by
                // CallDictionary after this chain.
                lc.SelectEnglish();
            }
            else if (currentLanguage == 1)
            {

                lc.SelectGerman();
            }
            else if (currentLanguage == 2)
            {

                lc.SelectSpanish();
            }
            else if (currentLanguage == 3)
            {

                lc.SelectPortugese();
            }
            else if (currentLanguage == 4)
            {

                lc.SelectFrench();
            }
            else if (currentLanguage == 5)
            {
                lc.SelectItaliano();
            }
            else if (currentLanguage == 6)
            {

                lc.SelectRussian();
            }
            else if (currentLanguage == 7)
            {

                lc.SelectJapanese();
            }
            else if (currentLanguage == 8)
            {

                lc.SelectArabic();
            }
            else if (currentLanguage == 9)
            {

                lc.SelectChinese();
            }
            else if (currentLanguage == 10)
            {
                lc.SelectTurkish();
            }
        }

            //Call Dictionary
            CallDictionary(currentLanguage);
    }

    //Call Dictionary Function and Direct Languages
    public void CallDictionary(int num)
    {
        // The field is set before the lookups, so it holds num even when num is out of range and
        // the first lookup below throws ArgumentOutOfRangeException.
        currentLanguage = num;



        // languageName is public, so the XML name of the applied language is readable by other
        // scripts after this call.
        languages[currentLanguage].TryGetValue("name", out languageName);
        languages[currentLanguage].TryGetValue("play", out outPlay);
        // TryGetValue sets the out string to null when a key is missing, and "" + null is "". A
        // missing translation therefore blanks the label instead of throwing; for example, a
        // language without loadingDone gives loadingDone1 empty text.
        playBtn.text = "" + outPlay;

        languages[currentLanguage].TryGetValue("garage", out outGarage);
        garageBtn.text = "" + outGarage;

        languages[currentLanguage].TryGetValue("settings", out outSettings);
        settingsBtn.text = "" + outSettings;

        languages[currentLanguage].TryGetValue("exit", out outExit);
        exitBtn.text = "" + outExit;

        languages[currentLanguage].TryGetValue("game", out outGame);
        gameBtn.text = "" + outGame;

        languages[currentLanguage].TryGetValue("controls", out outControls);
        controlsBtn.text = "" + outControls;

        languages[currentLanguage].TryGetValue("return", out outReturn);
        returnBtn.text = "" + outReturn;

        languages[currentLanguage].TryGetValue("gameSounds", out outGameSounds);
        gameSounds.text = "" + outGameSounds;

        languages[currentLanguage].TryGetValue("nickName", out outNickName);
        nickName.text = "" + outNickName;


        languages[currentLanguage].TryGetValue("minimum", out outMin);
        minimum.text = "" + outMin;

        languages[currentLanguage].TryGetValue("low", out outLow);
        low.text = "" + outLow;

        languages[currentLanguage].TryGetValue("medium", out outMed);
        medium.text = "" + outMed;

        languages[currentLanguage].TryGetValue("high", out outHigh);
        high.text = "" + outHigh;

        languages[currentLanguage].TryGetValue("maximum", out outMax);
        maximum.text = "" + outMax;

        languages[currentLanguage].TryGetValue("select", out outSelect);
        select.text = "" + outSelect;

        languages[currentLanguage].TryGetValue("accept", out outAccept);
        accept.text = "" + outAccept;

        languages[currentLanguage].TryGetValue("acceleration", out outAcceleration);
        acceleration.text = "" + outAcceleration;

        languages[currentLanguage].TryGetValue("buttons", out outButtons);
        buttons.text = "" + outButtons;

        languages[currentLanguage].TryGetValue("steeringWheel", out outSteeringWheel);
        steeringWheel.text = "" + outSteeringWheel;

        languages[currentLanguage].TryGetValue("price", out outPrice);
        price.text = "" + outPrice;

        languages[currentLanguage].TryGetValue("money", out outMoney);
        money.text = "" + outMoney;

        languages[currentLanguage].TryGetValue("crystal", out outCrystal);
        crystal.text = "" + outCrystal;

        languages[currentLanguage].TryGetValue("back", out outBack);
        back.text = "" + outBack;

        languages[currentLanguage].TryGetValue("customize", out outCustomize);
        customize.text = "" + outCustomize;

        languages[currentLanguage].TryGetValue("apply", out outApply);
        apply.text = "" + outApply;

        languages[currentLanguage].TryGetValue("wheelType", out outWheelType);
        wheelType.text = "" + outWheelType;

        languages[currentLanguage].TryGetValue("totalGear", out outTotalGear);
        totalGear.text = "" + outTotalGear;

        languages[currentLanguage].TryGetValue("engineTorque", out outEngineTorque);
        engineTorque.text = "" + outEngineTorque;

        languages[currentLanguage].TryGetValue("brake", out outbrake);
        brake.text = "" + outbrake;

        languages[currentLanguage].TryGetValue("maxSpeed", out outMaxSpeed);
        maxSpeed.text = "" + outMaxSpeed;

        languages[currentLanguage].TryGetValue("nos", out outNos);
        nos.text = "" + outNos;

        languages[currentLanguage].TryGetValue("turbo", out outTurbo);
        turbo.text = "" + outTurbo;

        languages[currentLanguage].TryGetValue("singlePlayer", out outSinglePlayer);
        singlePlayer.text = "" + outSinglePlayer;

        languages[currentLanguage].TryGetValue("timeAttack", out outTimeAttack);
        timeAttack.text = "" + outTimeAttack;

        languages[currentLanguage].TryGetValue("multiplayer", out outMultiplayer);
        multiplayer.text = "" + outMultiplayer;



        languages[currentLanguage].TryGetValue("race", out outRace);
        race.text = "" + outRace;

        languages[currentLanguage].TryGetValue("loading", out outLoading);
        loading.text = "" + outLoading;

        languages[currentLanguage].TryGetValue("pause", out outPause);
        pause.text = "" + outPause;

        languages[currentLanguage].TryGetValue("restart", out outRestart);
        restart.text = "" + outRestart;
        // restart1 has no lookup of its own and reuses the string fetched for restart.
        restart1.text = "" + outRestart;

        languages[currentLanguage].TryGetValue("resume", out outResume);
        resume.text = "" + outResume;

        languages[currentLanguage].TryGetValue("mainMenu", out outMainMenu);
        mainMenu.text = "" + outMainMenu;

        languages[currentLanguage].TryGetValue("raceOver", out outRaceOver);
        raceOver.text = "" + outRaceOver;

        languages[currentLanguage].TryGetValue("watchVideo", out outWatchVideo);
        watchVideo.text = "" + outWatchVideo;

        languages[currentLanguage].TryGetValue("menu", out outMenu);
        menu.text = "" + outMenu;

        languages[currentLanguage].TryGetValue("award", out outAward);
        award.text = "" + outAward;

        languages[currentLanguage].TryGetValue("rank", out outRank);
        rank.text = "" + outRank;

        languages[currentLanguage].TryGetValue("findMatch", out outFindMatch);
        findMatch.text = "" + outFindMatch;

        // Several labels share one key. Both language labels use languageq, settings1 and
        // settings2 use settings, and back1 to back3 use back, so editing one XML entry changes
        // all of them.
        languages[currentLanguage].TryGetValue("languageq", out outlang1);
        lang1.text = "" + outlang1;

        languages[currentLanguage].TryGetValue("languageq", out outlang2);
        lang2.text = "" + outlang2;

        languages[currentLanguage].TryGetValue("settings", out outsettings1);
        settings1.text = "" + outsettings1;

        languages[currentLanguage].TryGetValue("settings", out outsettings2);
        settings2.text = "" + outsettings2;

        languages[currentLanguage].TryGetValue("game", out outgame1);
        game1.text = "" + outgame1;

        languages[currentLanguage].TryGetValue("graphics", out outgraphics1);
        graphics1.text = "" + outgraphics1;

        languages[currentLanguage].TryGetValue("controls", out outcontrols1);
        controls1.text = "" + outcontrols1;

        languages[currentLanguage].TryGetValue("accept", out outaccept1);
        accept1.text = "" + outaccept1;

        languages[currentLanguage].TryGetValue("back", out outback1);
        back1.text = "" + outback1;

        languages[currentLanguage].TryGetValue("back", out outback2);
        back2.text = "" + outback2;

        languages[currentLanguage].TryGetValue("back", out outback3);
        back3.text = "" + outback3;

        languages[currentLanguage].TryGetValue("nickName", out outnickName1);
        nickName1.text = "" + outnickName1;

        languages[currentLanguage].TryGetValue("price", out outprice1);
        price1.text = "" + outprice1;

        languages[currentLanguage].TryGetValue("price", out outprice2);
        price2.text = "" + outprice2;

        languages[currentLanguage].TryGetValue("acceleration", out outacceleration1);
        // enginetorque1 and speed1 reuse the strings already fetched for engineTorque and
        // maxSpeed. Those lookups must stay above these lines, or the labels get the previous
        // call's values.
        enginetorque1.text = "" + outEngineTorque;

        speed1.text = "" + outMaxSpeed;

        languages[currentLanguage].TryGetValue("brake", out outbrake1);
        brake1.text = "" + outbrake1;

        languages[currentLanguage].TryGetValue("nos", out outnos1);
        nos1.text = "" + outnos1;

        languages[currentLanguage].TryGetValue("loading", out outloading1);
        loading1.text = "" + outloading1;

        languages[currentLanguage].TryGetValue("loadingDone", out outloadingDone1);
        loadingDone1.text = "" + outloadingDone1;

        // The leaderboard string is always fetched, but it is written to a label only in one
        // scene.
        languages[currentLanguage].TryGetValue("leaderboard", out outlb1);

        // The scene name is compared exactly. In any other scene the leaderboard Text keeps
        // whatever text it already had.
        if (SceneManager.GetActiveScene().name == "MenuNOVFX+")
        {
            leaderboard.text = "" + outlb1;
        }
    }

    private void Reader()
    {

        //Read XMLDocument
        XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs or external entities are not
            // fetched while parsing.
            xmlDoc.XmlResolver = null;
            // Parses the whole TextAsset text. Malformed XML throws XmlException here, which
            // leaves languages empty, so the later CallDictionary call also throws.
            xmlDoc.LoadXml(dictionary.text);

        // Matches language elements at any depth, in document order, and that order fixes each
        // language's index.
        XmlNodeList languageList = xmlDoc.GetElementsByTagName("language");

        foreach (XmlNode node in languageList)
        {
            // Holds only direct children, including text and comment nodes. Their names, such as
            // #text, match no key below and are skipped.
            XmlNodeList data = node.ChildNodes;
            // A fresh dictionary per language keeps entries from carrying over between languages.
            obj = new Dictionary<string, string>();
            foreach (XmlNode n in data)
            {
                // A child is copied only if its tag appears in this chain, and any other tag is
                // ignored. A new label therefore needs both a branch here and a lookup in
                // CallDictionary. Add throws ArgumentException if one language element repeats a
                // listed tag.
                if (n.Name == "name")
                {
                    // InnerText joins all text inside the element, so any nested markup is
                    // flattened into plain text.
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "play")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "garage")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "settings")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "exit")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "game")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "controls")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "return")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "gameSounds")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "nickName")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "minimum")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "low")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "medium")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "high")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "maximum")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "select")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "accept")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "acceleration")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "buttons")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "steeringWheel")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "money")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "crystal")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "back")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "customize")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "apply")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "wheelType")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "totalGear")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "engineTorque")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "brake")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "maxSpeed")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "nos")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "turbo")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "singlePlayer")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "timeAttack")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "multiplayer")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                // Stored for the lookup that CallDictionary applies only in the MenuNOVFX+ scene.
                if (n.Name == "leaderboard")
                {
                    obj.Add(n.Name, n.InnerText);
                }



                if (n.Name == "race")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "loading")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "pause")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "restart")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "resume")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "mainMenu")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "raceOver")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "watchVideo")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "menu")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "award")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "rank")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "findMatch")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "languageq")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "graphics")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                // Lookups are by key, so the position of a branch in this chain has no effect on
                // CallDictionary.
                if (n.Name == "price")
                {
                    obj.Add(n.Name, n.InnerText);
                }

                if (n.Name == "loadingDone")
                {
                    obj.Add(n.Name, n.InnerText);
                }



            }

            // Added even when no tag matched, so an empty language element still takes an index
            // and produces blank labels.
            languages.Add(obj);
        }
    }


}
