/*
 * Attaches a component to a dialog that registers a SleepTimeoutManager controller at
 * wakePriority. After wakeTime seconds it swaps that controller for a second one at sleepPriority,
 * set with a different mode value. OnDestroy removes both, so the dialog's lifetime bounds both
 * registrations.
 */
using System.Collections;
using UnityEngine;

public class UpdateMsgBoxSleepControl : MonoBehaviour
{
    private int m_wakeSleepId;
    private int m_sleepSleepId;

    IEnumerator DelayCall(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }


    public static void AddSleepControl(GameObject gameObj, int wakeTime, int wakePriority)
    {
        AddSleepControl(gameObj, wakeTime, wakePriority, wakePriority);
    }
    /// <summary>
    /// The four-argument form lets the two phases use different priorities; the three-argument form
    /// uses wakePriority for both.
    /// </summary>
    public static void AddSleepControl(GameObject gameObj, int wakeTime, int wakePriority, int sleepPriority)
    {
        var self = gameObj.AddComponent<UpdateMsgBoxSleepControl>();
        self.m_wakeSleepId = SleepTimeoutManager.Instance.addController();
        SleepTimeoutManager.Instance.setController(self.m_wakeSleepId, wakePriority, -1);
        self.StartCoroutine(self.DelayCall(wakeTime, () =>
        {
            SleepTimeoutManager.Instance.removeController(self.m_wakeSleepId);
            self.m_sleepSleepId = SleepTimeoutManager.Instance.addController();
            SleepTimeoutManager.Instance.setController(self.m_sleepSleepId, sleepPriority, -2);
        }));
    }

    void OnDestroy()
    {
        SleepTimeoutManager.Instance.removeController(m_wakeSleepId);
        SleepTimeoutManager.Instance.removeController(m_sleepSleepId);
    }
}
