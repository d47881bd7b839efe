/*
 * Tints every _Color material under this object with a colour sampled from the lightmap at the
 * object's x/z position, or with a one-shot colour handed in by SetTemporaryColor. Update skips
 * the work while the object stays within DistanceThreshold of the last applied position and the
 * colour changes by less than ColorDiffThreshold. Setting dirty forces a fresh material scan and a
 * write.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PbrColor : MonoBehaviour {
	public float ColorDiffThreshold = 0.05f;

	public float DistanceThreshold = 1f;

	public float Height01 = 0.8f;
	
	public bool dirty = true;
	
	private List<Material> mats = new List<Material>();

	private Vector3 lastPos;
	private Color lastCol;

	/// <summary>
	/// Setting dirty makes the next Update bypass both early returns, rescan the child renderers
	/// and write the colour.
	/// </summary>
	public void Reset()
	{
	    dirty = true;
		lastPos = Vector3.zero;
		lastCol = Color.black;
	}


	class TemporaryColor
    {
		public Color color = new Color();
    }
	TemporaryColor temp_color;

	/// <summary>
	/// The next Update consumes this override, uses it in place of the lightmap sample and then
	/// clears it.
	/// </summary>
	public void SetTemporaryColor(Color color)
    {
		temp_color = new TemporaryColor();
		temp_color.color = color;
    }


	// Use this for initialization
	void Awake ()
	{
		Reset();
	}

	// Update is called once per frame
	void Update () 
	{
		var _transform = transform;
	    var pos = _transform.position;

        /// 判断位置的变化是否超过设定门限
        if ((pos - lastPos).magnitude < DistanceThreshold && !dirty && temp_color == null)
        {
            return;
        }

        /// 获取unknow region 内该位置的color, color来自光照贴图的采样
        var color = LightmapToCharacter.FindColorInLightmap(new Vector2(pos.x, pos.z), Height01);
        if (temp_color != null)
        {
            color = temp_color.color;
            temp_color = null;
        }

        /// 判断color的变化是否超过设定门限
        var diff = color - lastCol;
        // Alpha is ignored. For example, last (0.5,0.5,0.5) and new (0.52,0.49,0.51) give 0.04,
        // which is below the default 0.05, so only lastPos moves.
        var sum = Math.Abs(diff.r) + Math.Abs(diff.g) + Math.Abs(diff.b);
		if (sum < ColorDiffThreshold && !dirty)
        {
			lastPos = _transform.position;
			return;
        }

		/// 需要改变的化收集参与渲染的材质
        if (dirty)
        {
            mats.Clear();
            List<Renderer> list = new List<Renderer>();
            list.AddRange(gameObject.GetComponentsInChildren<MeshRenderer>());
            list.AddRange(gameObject.GetComponentsInChildren<SkinnedMeshRenderer>());
            for (int i = 0; i < list.Count; ++i)
            {
                for (int j = 0; j < list[i].materials.Length; ++j)
                {
                    Material mat = list[i].materials[j];
                    if (mat && mat.HasProperty("_Color"))
                    {
                        mats.Add(mat);
                    }
                }
            }
            dirty = false;
        }
		// 设置每个材质的颜色
		for (int i = 0; i < mats.Count; ++i)
        {
			if(mats[i])
			{
				mats[i].color = color;
			}
        }
		lastCol = color;
		lastPos = _transform.position;
	}

}
