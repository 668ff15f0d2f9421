/// <summary>
/// One StringTBL row: a string id and its text.
/// </summary>
public class StringData
{
    public int id;
    public string text;
}
