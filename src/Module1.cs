/// <summary>Hidden strings: the text is used as it stands, without decoding.</summary>
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}
