/*
 * Reads an XML TextAsset from Resources and deserializes it into a list of Item entries. The root
 * element must be ItemCollection, holding Items, which holds the Item elements.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

[XmlRoot("ItemCollection")]
public class ItemContainer
{
    [XmlArray("Items"), XmlArrayItem("Item")]
    public List<Item> items = new List<Item>();

    public static ItemContainer Load(string path)
    {
        // The path is resolved under a Resources folder and is given without a file extension.
        TextAsset _xml = Resources.Load<TextAsset>(path);

        XmlSerializer serializer = new XmlSerializer(typeof(ItemContainer));

        StringReader reader = new StringReader(_xml.text);

        // The as cast gives null rather than throwing if the result is not an ItemContainer.
        ItemContainer itemcontainer = serializer.Deserialize(reader) as ItemContainer;

        reader.Close();

        return itemcontainer;
    }
}
