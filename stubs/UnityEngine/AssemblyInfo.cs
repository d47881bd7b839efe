// The player host (stubs/UnityPlayer) runs the engine's loop through its internals.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("UnityPlayer")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]
