/// <summary>
/// Lists codec modes; MODE_COUNT comes last and equals the number of modes before it.
/// </summary>
internal enum AudioCodeMode
{
    MR475,
    MR515,
    MR59,
    MR67,
    MR74,
    MR795,
    MR102,
    MR122,
    MRDTX,
    MODE_COUNT,
}
