/// <summary>
/// Holds one news entry's title, description and link as public strings, marked serializable.
/// </summary>
[System.Serializable]
public class InLineNewsItem
{
    public string Title;
    public string Description;
    public string Link;

    public InLineNewsItem()
    {
    }
}
