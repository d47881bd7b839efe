/// <summary>
/// Callback type that receives the sound sender and whether it is being destroyed.
/// </summary>
public delegate void SoundEventHandler(SoundOne sender, bool isDestroy);
