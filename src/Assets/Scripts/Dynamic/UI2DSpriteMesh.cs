using System.IO;
using UnityEngine;

// A 2D sprite drawn as a mesh of its own: overrideVertices are quads (four corners each) in parts of
// the widget's rectangle (0 left / bottom, 1 right / top) and in parts of the sprite for their
// texture coordinates, each coloured by colors (the widget's colour past its end). The vertices from
// each nextSubMeshStartIndex on belong to a second mesh drawn with nextSprite.
public class UI2DSpriteMesh : UI2DSprite
{
    public Vector2[] overrideVertices = new Vector2[0];
    public int[] nextSubMeshStartIndex = new int[0];
    public Color[] colors = new Color[0];
    public TextAsset mBytes;
    public Sprite nextSprite;

    // mBytes holds, little-endian: a vertex count, that many x, y floats; a colour count, that many
    // r, g, b, a bytes; a count of sub-mesh starts, that many ints.
    public void ReadFromBytes()
    {
        if (mBytes == null)
            return;
        using (var reader = new BinaryReader(new MemoryStream(mBytes.bytes)))
        {
            try
            {
                var vertices = new Vector2[reader.ReadInt32()];
                for (int i = 0; i < vertices.Length; ++i)
                    vertices[i] = new Vector2(reader.ReadSingle(), reader.ReadSingle());
                var cols = new Color[reader.ReadInt32()];
                for (int i = 0; i < cols.Length; ++i)
                {
                    byte[] c = reader.ReadBytes(4);
                    cols[i] = new Color(c[0] / 255f, c[1] / 255f, c[2] / 255f, c[3] / 255f);
                }
                var starts = new int[reader.ReadInt32()];
                for (int i = 0; i < starts.Length; ++i)
                    starts[i] = reader.ReadInt32();
                overrideVertices = vertices;
                colors = cols;
                nextSubMeshStartIndex = starts;
                MarkAsChanged();
            }
            catch (EndOfStreamException)
            {
                Debug.LogError("UI2DSpriteMesh: " + mBytes.name + " is cut short");
            }
        }
    }

    public void SetColor(int index, Color color)
    {
        if (index < 0)
            return;
        if (index >= colors.Length)
        {
            int old = colors.Length;
            System.Array.Resize(ref colors, index + 1);
            for (int i = old; i < index; ++i)
                colors[i] = this.color;
        }
        colors[index] = color;
        MarkAsChanged();
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color> cols)
    {
        if (overrideVertices == null || overrideVertices.Length == 0)
        {
            base.OnFill(verts, uvs, cols);
            return;
        }
        Vector4 d = drawingDimensions;
        float a = finalAlpha;
        for (int i = 0; i < overrideVertices.Length; ++i)
        {
            Vector2 v = overrideVertices[i];
            verts.Add(new Vector3(d.x + (d.z - d.x) * v.x, d.y + (d.w - d.y) * v.y, 0f));
            uvs.Add(v);
            Color c = colors != null && i < colors.Length ? colors[i] : color;
            c.a *= a;
            cols.Add(c);
        }
    }
}
