/*
 * Gives a GameObject a set of named attach points, set in the inspector, and parents other objects
 * onto them. FindHangPoint resolves a name through a dictionary that is built on first use.
 * AttachSubObj reports unknown names and otherwise moves the given object under the point's
 * hangObj, placing it at the point's local offset and rotation with unit scale.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace UnityAssist
{
    /// <summary>
    /// offset and rotation are applied as local position and local Euler angles relative to
    /// hangObj.
    /// </summary>
    [Serializable]
    public class HangPointInfo
    {
        public string name;
        public GameObject hangObj;
        public Vector3 offset;
        public Vector3 rotation;
    }

    public class HangPointList : MonoBehaviour
    {
        [SerializeField]
        private HangPointInfo[] m_hangPoints;

        [SerializeField]
        [Tooltip("the name of hang point to test, drag game object to 'subObjToTest' to attach")]
        private string m_hangPointToTest;
        private GameObject m_subObjToTest;

        private Dictionary<string, HangPointInfo> m_hangPointMap;

        /// <summary>
        /// Returns null for an unknown name. The map is built once from m_hangPoints, so array
        /// edits made after the first lookup are not seen.
        /// </summary>
        public HangPointInfo FindHangPoint(string name)
        {
            if (m_hangPointMap == null)
            {
                BuildHangPointMap();
            }

            HangPointInfo info;
            if (m_hangPointMap.TryGetValue(name, out info))
            {
                return info;
            }
            return null;
        }

        public void AttachSubObj(UnityEngine.GameObject subObj, string hangPointName)
        {
            HangPointInfo hangPoint = FindHangPoint(hangPointName);
            if (hangPoint == null)
            {
                Debug.LogWarningFormat("not hang point with name: {0}, on: {1}", hangPointName, gameObject.name);
                return;
            }
            // The internal method repeats the lookup; only this public path logs a warning for a
            // missing point.
            AttachSubObjInternal(subObj, hangPointName);
        }

        private void BuildHangPointMap()
        {
            m_hangPointMap = new Dictionary<string, HangPointInfo>();
            // m_hangPoints must be non-null here; this map is built without the null check that
            // AnimationClipList uses.
            for (int i = 0; i < m_hangPoints.Length; i++)
            {
                HangPointInfo info = m_hangPoints[i];
                // Null entries and empty names are skipped. With duplicate names the later entry
                // overwrites the earlier one.
                if (info != null && !string.IsNullOrEmpty(info.name))
                {
                    m_hangPointMap[info.name] = info;
                }
            }
        }

        private void AttachSubObjInternal(UnityEngine.GameObject subObj, string hangPointName)
        {
            HangPointInfo info = FindHangPoint(hangPointName);
            if (info == null) { return; }

            Transform subTrans = subObj.transform;
            // Local position, scale and rotation are all assigned right after, so the world pose
            // the object had before reparenting does not carry over.
            subTrans.SetParent(info.hangObj.transform);
            subTrans.localPosition = info.offset;
            // Any scale the object had before is replaced with one.
            subTrans.localScale = Vector3.one;
            subTrans.localEulerAngles = info.rotation;
        }
    }
}
