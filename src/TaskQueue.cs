/*
 * Runs queued Actions and IEnumerator steps on Unity's main thread, using a hidden,
 * scene-persistent GameObject whose TaskQueueBehaviour is created lazily by CheckInit. Each frame,
 * TaskCoroutine first moves actions queued from other threads into the current list under a lock,
 * runs them in order until the time or count budget is spent, and then resets that budget. It then
 * advances up to CoroutineCountLimit queued enumerators by one MoveNext each. The limits are kept
 * on TaskQueue until the behaviour exists and on the behaviour afterwards.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class TaskQueue
{
    private float m_actionTimeLimit;
    public int m_actionCountLimit;
    public int m_coroutineCountLimit;

    /// <summary>
    /// The new lists receive work from any thread under their own lock, and the current lists are
    /// used only on the main thread.
    /// </summary>
    private List<Action> m_newActionList = new List<Action>();
    private List<Action> m_currentActionList = new List<Action>();
    private List<IEnumerator> m_newCoroutineList = new List<IEnumerator>();
    private List<IEnumerator> m_currentCoroutineList = new List<IEnumerator>();

    private string m_gameObjectName;
    private TaskQueueBehaviour m_behaviour;
    /// <summary>
    /// These form the per-pass budget; they build up through TryRunAction and are set back to zero
    /// at the end of each RunActionsOnce.
    /// </summary>
    private float m_actionUsedTime;
    private int m_actionUsedCount;
    private float m_runActionBeginTime;
    private int m_runActionDepth;

    public TaskQueue(string gameObjectName)
    {
        m_gameObjectName = gameObjectName;
    }

    private static float CurrentTime()
    {
        return Time.realtimeSinceStartup;
    }


    public float ActionTimeLimit
    {
        // Before CheckInit has run, the value lives in the private field, and CheckInit copies it
        // to the behaviour; a value of zero or less means no limit.
        get { return (m_behaviour != null) ? m_behaviour.ActionTimeLimit : m_actionTimeLimit; }
        set
        {
            if (m_behaviour != null)
            {
                m_behaviour.ActionTimeLimit = value;
            }
            else
            {
                m_actionTimeLimit = value;
            }
        }
    }

    public int ActionCountLimit
    {
        get { return (m_behaviour != null) ? m_behaviour.ActionCountLimit : m_actionCountLimit; }
        set
        {
            if (m_behaviour != null)
            {
                m_behaviour.ActionCountLimit = value;
            }
            else
            {
                m_actionCountLimit = value;
            }
        }
    }

    public int CoroutineCountLimit
    {
        get { return (m_behaviour != null) ? m_behaviour.CoroutineCountLimit : m_coroutineCountLimit; }
        set
        {
            if (m_behaviour != null)
            {
                m_behaviour.CoroutineCountLimit = value;
            }
            else
            {
                m_coroutineCountLimit = value;
            }
        }
    }

    /// <summary>
    /// Runs the action at once if the budget allows, so it can run ahead of actions that are still
    /// waiting; otherwise it appends to the current list, which means this method must only be
    /// called on the main thread.
    /// </summary>
    public void AddActionInMainThread(Action action)
    {
        CheckInit();

        if (!TryRunAction(action))
        {
            // 不进行锁用来提升性能，只主线程调用时可以这么用
            m_currentActionList.Add(action);
        }
    }

    public void AddActionInSubThread(Action action)
    {
        CheckInit();

        lock (m_newActionList)
        {
            m_newActionList.Add(action);
        }
    }

    public void AddCoroutineInMainThread(IEnumerator coroutine)
    {
        // The main-thread and sub-thread coroutine adds behave the same: the coroutine waits in
        // the locked new list until the next pass.
        CheckInit();

        lock (m_newCoroutineList)
        {
            m_newCoroutineList.Add(coroutine);
        }
    }

    public void AddCoroutineInSubThread(IEnumerator coroutine)
    {
        CheckInit();

        lock (m_newCoroutineList)
        {
            m_newCoroutineList.Add(coroutine);
        }
    }

    public void StartCoroutine(IEnumerator coroutine)
    {
        CheckInit();

        // Uses Unity's own scheduler on the behaviour, so CoroutineCountLimit does not apply here.
        m_behaviour.StartCoroutine(coroutine);
    }

    public void CheckInit()
    {
        // Builds the behaviour once and pushes the limits stored so far onto it; later limit
        // changes go straight to the behaviour.
        if (object.ReferenceEquals(m_behaviour, null))
        {
            // 构建实际使用的Behaviour
            GameObject go = new GameObject(m_gameObjectName ?? "TaskQueue");
            GameObject.DontDestroyOnLoad(go);
            m_behaviour = go.AddComponent<TaskQueueBehaviour>();
            m_behaviour.Setup(this);

            m_behaviour.ActionTimeLimit = m_actionTimeLimit;
            m_behaviour.ActionCountLimit = m_actionCountLimit;
            m_behaviour.CoroutineCountLimit = m_coroutineCountLimit;
        }
   }

    /// <summary>
    /// Returns false without running the action when a budget is spent. When an action runs another
    /// action, depth is above zero, so the check adds the time elapsed since the outermost action
    /// began: with a limit of 0.005, 0.003 already used, and the outer action begun at 10.000, a
    /// nested call at 10.0025 gives 0.0055, which is refused and queued.
    /// </summary>
    private bool TryRunAction(Action action)
    {
        float now = 0;
        if (m_behaviour.ActionTimeLimit > 0)
        {
            now = CurrentTime();

            if (m_runActionDepth == 0)
            {
                if (m_actionUsedTime >= m_behaviour.ActionTimeLimit)
                {
                    return false;
                }
                m_runActionBeginTime = now;
            }
            else
            {
                if (m_actionUsedTime + now - m_runActionBeginTime >= m_behaviour.ActionTimeLimit)
                {
                    return false;
                }
            }
        }

        if (m_behaviour.ActionCountLimit > 0 && m_actionUsedCount >= m_behaviour.ActionCountLimit)
        {
            return false;
        }

        // The count is charged before the call, so an action that throws still uses up its slot.
        m_actionUsedCount++;
        m_runActionDepth++;
        try
        {
            action();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogWarning("TaskQueueException On Action Call");
            UnityEngine.Debug.LogException(e);
        }
        m_runActionDepth--;

        // Only the outermost call adds its time; at depth zero, now is the begin time, so nested
        // time is not counted twice.
        if (m_behaviour.ActionTimeLimit > 0 && m_runActionDepth == 0)
        {
            m_actionUsedTime += CurrentTime() - now;
        }
        return true;
    }

    // gameobject behaviour class

    public class TaskQueueBehaviour : MonoBehaviour
    {
        public float ActionTimeLimit;
        public int ActionCountLimit;
        public int CoroutineCountLimit;

        private TaskQueue self;

        public TaskQueueBehaviour()
        {
        }

        public void Setup(TaskQueue self)
        {
            this.self = self;
        }

        void Start()
        {
            StartCoroutine(TaskCoroutine());
        }

        private void RunActionsOnce()
        {
            // 转移新启动的Action
            lock (self.m_newActionList)
            {
                self.m_currentActionList.AddRange(self.m_newActionList);
                self.m_newActionList.Clear();
            }

            // 计算每帧Action运行的数量
            int actionCount;
            if (ActionCountLimit > 0)
            {
                actionCount = Math.Min(self.m_currentActionList.Count, ActionCountLimit - self.m_actionUsedCount);
            }
            else
            {
                actionCount = self.m_currentActionList.Count;
            }

            // 运行每个action
            for (int i = 0; i < self.m_currentActionList.Count; ++i)
            {
                Action action = self.m_currentActionList[i];

                // 运行Action
                bool success = self.TryRunAction(action);
                if (success)
                {
                    self.m_currentActionList[i] = null;
                }
                else
                {
                    break;
                }
            }

            // 清理已经结束的Action
            self.m_currentActionList.RemoveAll(item => item == null);

            // 重置计数器
            self.m_actionUsedTime = 0;
            // From here until the next pass, main-thread adds get a fresh budget.
            self.m_actionUsedCount = 0;
        }

        private void RunCoroutinesOnce()
        {
            // 转移新启动的Coroutine
            lock (self.m_newCoroutineList)
            {
                self.m_currentCoroutineList.AddRange(self.m_newCoroutineList);
                self.m_newCoroutineList.Clear();
            }

            // 计算可执行的Cotoutine数量
            int coroutineCount;
            if (CoroutineCountLimit > 0)
            {
                // Only the first coroutineCount entries are stepped: with a limit of 2 and [a, b,
                // c], a and b step, and if a finishes, the next frame steps b and c.
                coroutineCount = Math.Min(self.m_currentCoroutineList.Count, CoroutineCountLimit);
            }
            else
            {
                coroutineCount = self.m_currentCoroutineList.Count;
            }

            // 任务都进行Step
            for (int i = 0; i < coroutineCount; ++i)
            {
                IEnumerator task = self.m_currentCoroutineList[i];
                try
                {
                    // 协同程序结束自动移除了
                    if (!task.MoveNext())
                    {
                        self.m_currentCoroutineList[i] = null;
                    }
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogWarning("TaskQueueException On Task.MoveNext");
                    UnityEngine.Debug.LogException(e);
                    // A coroutine that throws is logged and removed, like one that has finished.
                    self.m_currentCoroutineList[i] = null;
                }
            }

            // 清理已经结束的
            self.m_currentCoroutineList.RemoveAll(item => item == null);
        }

        // 调用队列中的所有操作
        private IEnumerator TaskCoroutine()
        {
            while (true)
            {
                // Yielding first puts the first pass one frame after Start.
                yield return null;
                RunActionsOnce();
                RunCoroutinesOnce();
            }
        }
    }
}
