using System.Collections.Generic;
using UnityEngine;

// 多处（更新界面、消息框、Lua）都想控制屏幕休眠：各自申请一个控制器，设置优先级和休眠值，
// 生效的是优先级最高的那个控制器的值；没有控制器时用系统设置
public class SleepTimeoutManager
{
    // 与 Unity 的 SleepTimeout 一致：-1 不休眠，-2 系统设置
    const int SystemSetting = -2;

    class Controller
    {
        public long priority;
        public int timeout = SystemSetting;
        public bool isSet;
    }

    static SleepTimeoutManager m_instance = new SleepTimeoutManager();

    public static SleepTimeoutManager Instance
    {
        get { return m_instance; }
    }

    int m_nextId = 1;
    Dictionary<int, Controller> m_controllers = new Dictionary<int, Controller>();

    public int addController()
    {
        int id = m_nextId++;
        m_controllers[id] = new Controller();
        return id;
    }

    public void setController(int id, long priority, int timeout)
    {
        Controller controller;
        if (!m_controllers.TryGetValue(id, out controller))
        {
            return;
        }
        controller.priority = priority;
        controller.timeout = timeout;
        controller.isSet = true;
        Apply();
    }

    public void removeController(int id)
    {
        if (m_controllers.Remove(id))
        {
            Apply();
        }
    }

    void Apply()
    {
        Controller top = null;
        foreach (Controller controller in m_controllers.Values)
        {
            if (controller.isSet && (top == null || controller.priority > top.priority))
            {
                top = controller;
            }
        }
        Screen.sleepTimeout = top != null ? top.timeout : SystemSetting;
    }
}
