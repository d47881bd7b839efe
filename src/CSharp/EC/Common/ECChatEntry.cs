/// <summary>
/// Sets up chat by initializing the NGUI HTML entry; InitGame calls it.
/// </summary>
public static class ECChatEntry
{
    public static void Init()
    {
        NGUIHTMLEntry.Init();
    }
}
