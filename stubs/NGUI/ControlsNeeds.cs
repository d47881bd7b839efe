// Stand-in for NGUI: members of classes other areas own that the controls use, each to be dropped where its owner's file has it.
public partial class BetterList<T>
{
    public T[] buffer = new T[0];
    public int size;

    public T this[int i] { get { return buffer[i]; } set { buffer[i] = value; } }

    public void Add(T item)
    {
        if (size == buffer.Length)
            System.Array.Resize(ref buffer, size == 0 ? 8 : size * 2);
        buffer[size++] = item;
    }

    public bool Remove(T item)
    {
        int at = System.Array.IndexOf(buffer, item, 0, size);
        if (at < 0)
            return false;
        --size;
        System.Array.Copy(buffer, at + 1, buffer, at, size - at);
        buffer[size] = default(T);
        return true;
    }
}

public static partial class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified,
    }
}
