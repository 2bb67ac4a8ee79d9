/// <summary>
/// The example's resource library: answers a few colour names.
/// </summary>
public static class Colors
{
    public static object GetResource(string name)
    {
        switch (name)
        {
            case "red": return "#FF0000";
            case "green": return "#00FF00";
            case "blue": return "#0000FF";
            default: return null;
        }
    }
}
