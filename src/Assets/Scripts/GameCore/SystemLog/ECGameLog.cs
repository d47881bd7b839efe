/*
 * Log levels ordered from None to All, so comparing their numbers ranks verbosity.
 */
using UnityEngine;

public enum ECLogLevel
{
	None,
	Exception,
	Error,
	Warning,
	Log,	
	All,
}
