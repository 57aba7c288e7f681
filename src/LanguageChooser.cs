using UnityEngine;

/// <summary>
/// Language buttons. Each saves its index, in xmlReader's order, under "language" and has the
/// reader relabel in that language.
/// </summary>
public class LanguageChooser : MonoBehaviour {

    public xmlReader reader;

    public void SelectEnglish() { Select(0); }
    public void SelectGerman() { Select(1); }
    public void SelectSpanish() { Select(2); }
    public void SelectPortugese() { Select(3); }
    public void SelectFrench() { Select(4); }
    public void SelectItaliano() { Select(5); }
    public void SelectRussian() { Select(6); }
    public void SelectJapanese() { Select(7); }
    public void SelectArabic() { Select(8); }
    public void SelectChinese() { Select(9); }
    public void SelectTurkish() { Select(10); }

    void Select(int language)
    {
        PlayerPrefs.SetInt("language", language);
        reader.CallDictionary(language);
    }
}
