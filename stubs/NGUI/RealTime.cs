// Stand-in for NGUI's RealTime (an Asset Store package the game modified): the UI's real-time clock; Lua reaches it by name only.
public static partial class RealTime
{
}
