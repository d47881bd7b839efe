/// <summary>
/// Callback types for effects: one receives a destroy flag and the other a play or stop event.
/// </summary>
public delegate void ECGFXEventHandler(FxOne sender, bool isDestroy);

public delegate void ECGFXPlayOrStopEventHandler(FxOne sender, FXEVENT_ENUM fxevent);
