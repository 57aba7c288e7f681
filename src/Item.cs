/*
 * Holds one entry of text strings read from XML by XmlSerializer. The name comes from an attribute
 * on the Item element, and every other field comes from a child element of the same name. All
 * values are kept as plain strings, with no conversion or checking.
 */
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Plain data class that XmlSerializer fills in, so it keeps a public parameterless constructor and
/// public fields.
/// </summary>
public class Item
{
    /// <summary>
    /// Read from the name attribute of the Item element, not from a child element.
    /// </summary>
    [XmlAttribute("name")]
    public string name;

    /// <summary>
    /// Any field whose element is missing from the XML keeps its default of null.
    /// </summary>
    [XmlElement("singleplayer")]
    public string singleplayer;
    [XmlElement("stamina")]
    public string stamina;
    [XmlElement("checkpoint")]
    public string checkpoint;

    [XmlElement("multiplayer")]
    public string multiplayer;

    [XmlElement("quality")]
    public string quality;
    [XmlElement("language")]
    public string language;

    [XmlElement("sound")]
    public string sound;

    [XmlElement("onn")]
    public string onn;
    [XmlElement("off")]
    public string off;

    [XmlElement("music")]
    public string music;

    [XmlElement("vibration")]
    public string vibration;

    [XmlElement("buy")]
    public string buy;
    
    /// <summary>
    /// Element names are matched exactly as written, so the XML must use this same spelling.
    /// </summary>
    [XmlElement("diffuculty")]
    public string diffuculty;

    [XmlElement("watchvideo")]
    public string watchvideo;
    
    [XmlElement("tilt")]
    public string tilt;

    [XmlElement("low")]
    public string low;
    [XmlElement("normal")]
    public string normal;
    [XmlElement("high")]
    public string high;

    [XmlElement("button")]
    public string button;

    [XmlElement("quit")]
    public string quit;

    [XmlElement("youwin")]
    public string youwin;
    [XmlElement("youlose")]
    public string youlose;

    [XmlElement("settings")]
    public string settings;
    [XmlElement("control")]
    public string control;
    [XmlElement("shop")]
    public string shop;

    [XmlElement("ok")]
    public string ok;
    [XmlElement("restart")]
    public string restart;
    [XmlElement("kisavideo")]
    public string kisavideo;
	[XmlElement("hizlioyun")]
	public string hizlioyun;
	[XmlElement("arkadasoyun")]
	public string arkadasoyun;
	[XmlElement("gelendavet")]
	public string gelendavet;
}
