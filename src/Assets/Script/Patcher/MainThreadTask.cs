using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

// 让工作线程把任务交给 Unity 主线程执行：Init 在主线程调用一次；RunUntilFinish 阻塞到任务在主线程做完
// （或等待中 quit 标志被设置）才返回，RunAsync 不等。主线程自己交来的 Action 当场执行。
public class MainThreadTask : MonoBehaviour
{
	public class Flag {
		private volatile bool m_set;
		public void Set()   { m_set = true; }
		public void Clear() { m_set = false; }
		public bool IsSet   => m_set;
	}

	private class Task {
		public Action action;
		public IEnumerator routine;
		public readonly ManualResetEvent done = new ManualResetEvent(false);
	}

	private static readonly Queue<Task> m_tasks = new Queue<Task>();
	private static Thread m_mainThread;
	private static MainThreadTask m_runner;

	public static void Init() {
		m_mainThread = Thread.CurrentThread;
		if (m_runner == null) {
			var go = new GameObject("MainThreadTask");
			DontDestroyOnLoad(go);
			m_runner = go.AddComponent<MainThreadTask>();
		}
	}

	public static void RunAsync(Action action) {
		if (Thread.CurrentThread == m_mainThread) { action(); return; }
		Enqueue(new Task { action = action });
	}

	public static void RunUntilFinish(Action action, Flag quitFlag = null) {
		if (Thread.CurrentThread == m_mainThread) { action(); return; }
		Wait(Enqueue(new Task { action = action }), quitFlag);
	}

	// 主线程不能等待后续帧：在主线程调用时协程只被启动。
	public static void RunUntilFinish(IEnumerator routine, Flag quitFlag = null) {
		var task = Enqueue(new Task { routine = routine });
		if (Thread.CurrentThread != m_mainThread)
			Wait(task, quitFlag);
	}

	private static Task Enqueue(Task task) {
		lock (m_tasks) { m_tasks.Enqueue(task); }
		return task;
	}

	private static void Wait(Task task, Flag quitFlag) {
		while (!task.done.WaitOne(10)) {
			if (quitFlag != null && quitFlag.IsSet)
				return;
		}
	}

	private void Update() {
		while (true) {
			Task task;
			lock (m_tasks) {
				if (m_tasks.Count == 0)
					return;
				task = m_tasks.Dequeue();
			}
			if (task.action != null) {
				try { task.action(); }
				catch (Exception e) { Debug.LogException(e); }
				task.done.Set();
			} else {
				StartCoroutine(RunRoutine(task));
			}
		}
	}

	private IEnumerator RunRoutine(Task task) {
		yield return task.routine;
		task.done.Set();
	}
}
