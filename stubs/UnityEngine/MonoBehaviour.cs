// Stand-in for UnityEngine.MonoBehaviour: the script messages (Awake, OnEnable, Start, Update,
// LateUpdate, OnDisable, OnDestroy, ...) called by name, coroutines and Invoke. The player
// loop that drives them is the host's (stubs/UnityPlayer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        float m_WaitUntil = -1f;
        Coroutine m_WaitFor;
        int m_SteppedFrame = -1;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_Stack.Push(routine);
        }

        // Runs to the next yield, once a frame; a yielded enumerator runs nested, a WaitForSeconds or a
        // Coroutine holds this one until its time has come or the other one has ended.
        internal void Step()
        {
            if (m_Done || m_SteppedFrame == Time.frameCount || Time.time < m_WaitUntil || (m_WaitFor != null && !m_WaitFor.m_Done))
                return;
            m_SteppedFrame = Time.frameCount;
            m_WaitUntil = -1f;
            m_WaitFor = null;
            try
            {
                while (m_Stack.Count > 0)
                {
                    IEnumerator top = m_Stack.Peek();
                    if (!top.MoveNext())
                    {
                        m_Stack.Pop();
                        continue;
                    }
                    object current = top.Current;
                    var nested = current as IEnumerator;
                    if (nested != null)
                    {
                        m_Stack.Push(nested);
                        continue;
                    }
                    var wait = current as WaitForSeconds;
                    if (wait != null)
                        m_WaitUntil = Time.time + wait.m_Seconds;
                    m_WaitFor = current as Coroutine;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            m_Done = true;
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<string, Dictionary<Type, MethodInfo>> s_Messages = new Dictionary<string, Dictionary<Type, MethodInfo>>();

        internal bool m_Awoken;
        internal bool m_Started;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<KeyValuePair<string, float>> m_Invokes = new List<KeyValuePair<string, float>>();

        internal static MethodInfo FindMessage(Type type, string name)
        {
            Dictionary<Type, MethodInfo> byType;
            if (!s_Messages.TryGetValue(name, out byType))
                s_Messages[name] = byType = new Dictionary<Type, MethodInfo>();
            MethodInfo method;
            if (!byType.TryGetValue(type, out method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                byType[type] = method;
            }
            return method;
        }

        // Calls the script message if the class has it; an exception is logged, as Unity does.
        internal bool Message(string name, params object[] args)
        {
            MethodInfo method = FindMessage(GetType(), name);
            if (method == null)
                return false;
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        internal void Awaken()
        {
            if (m_Awoken)
                return;
            m_Awoken = true;
            Message("Awake");
        }

        internal override void OnEnabledChanged()
        {
            if (gameObject.activeInHierarchy)
                Message(enabled ? "OnEnable" : "OnDisable");
        }

        internal void StepCoroutines()
        {
            foreach (var c in m_Coroutines.ToArray())
                c.Step();
            m_Coroutines.RemoveAll(c => c.m_Done);
        }

        internal void RunInvokes()
        {
            for (int i = 0; i < m_Invokes.Count; ++i)
            {
                if (m_Invokes[i].Value <= Time.time)
                {
                    string name = m_Invokes[i].Key;
                    m_Invokes.RemoveAt(i--);
                    Message(name);
                }
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            m_Coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            foreach (var c in m_Coroutines)
                c.m_Done = true;
        }

        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
        }

        public void CancelInvoke()
        {
            m_Invokes.Clear();
        }

        public bool IsInvoking()
        {
            return m_Invokes.Count > 0;
        }
    }
}
