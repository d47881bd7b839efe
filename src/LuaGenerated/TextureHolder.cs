using System.Collections.Generic;
using UnityEngine;

// Keeps textures by name, so that what scripts load stays referenced while this object lives.
public class TextureHolder : MonoBehaviour
{
    private Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();

    // false when the name is already taken or there is no texture
    public bool AddTexture(string name, Texture texture)
    {
        if (string.IsNullOrEmpty(name) || texture == null || m_textures.ContainsKey(name))
        {
            return false;
        }
        m_textures[name] = texture;
        return true;
    }

    public bool RemoveTexture(string name)
    {
        return name != null && m_textures.Remove(name);
    }

    public Texture GetTexture(string name)
    {
        Texture texture;
        if (name == null || !m_textures.TryGetValue(name, out texture))
        {
            return null;
        }
        return texture;
    }

    void OnDestroy()
    {
        m_textures.Clear();
    }
}
