/// <summary>
/// Input filter kinds, with 0 meaning invalid, and mouse button ids numbered 0 to 2.
/// </summary>
public enum e_InputFilter_Type
{
    INPUTFILTER_TYPE_INVALID = 0,
    INPUTFILTER_TYPE_HP = 1,
}

public enum e_MouseInputID_Type
{
    Left = 0,
    Right = 1,
    Middle = 2,
}
