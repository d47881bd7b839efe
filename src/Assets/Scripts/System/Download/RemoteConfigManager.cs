/// <summary>
/// Expansion pack states: Missing is -1, so None through Installed are numbered 0 to 2.
/// </summary>
public enum ExpansionPackStateType
{
	Missing = -1,
	None,
	Downloaded,
	Installed
}
