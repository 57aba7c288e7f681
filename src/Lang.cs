/// <summary>
/// One language's texts from the items file. An empty path means the file shipped in Resources.
/// </summary>
public class Lang {

    private Item item;

    public Lang(string path, string language, bool web)
    {
        ItemContainer container = ItemContainer.Load(path == "" ? "Items" : path);
        item = container.items.Find(i => i.name == language);
    }

    /// <summary>
    /// The Item field of that name, such as "singleplayer".
    /// </summary>
    public string getString(string name)
    {
        return (string)typeof(Item).GetField(name).GetValue(item);
    }
}
