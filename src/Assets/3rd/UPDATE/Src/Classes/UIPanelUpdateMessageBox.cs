using System;
using UnityEngine;

// 更新消息框（prefab ui/prefab/panel_updatemessagebox）：一段文字和 是/否/取消 按钮，
// 按下任一按钮后调用对应的回调并关闭（UpdateMessageBox.Pop 等它的 GameObject 不再激活）；
// 没有启用按钮时一直显示
public class UIPanelUpdateMessageBox : MonoBehaviour
{
    public UILabel Txt_Message;

    GameObject m_btnYes;
    GameObject m_btnNo;
    GameObject m_btnCancel;
    Action m_yesHandle;
    Action m_noHandle;

    void Awake()
    {
        Txt_Message = ECUnityHelper.FindChild(gameObject, "Txt_Message").GetComponent<UILabel>();
        m_btnYes = ECUnityHelper.FindChild(gameObject, "Btn_Yes");
        m_btnNo = ECUnityHelper.FindChild(gameObject, "Btn_No");
        m_btnCancel = ECUnityHelper.FindChild(gameObject, "Btn_Cancel");
        EventDelegate.Add(m_btnYes.GetComponent<UIButton>().onClick, () => Close(m_yesHandle));
        EventDelegate.Add(m_btnNo.GetComponent<UIButton>().onClick, () => Close(m_noHandle));
        EventDelegate.Add(m_btnCancel.GetComponent<UIButton>().onClick, () => Close(m_noHandle));
        EnableButtons(false, false, false);
    }

    void EnableButtons(bool yes, bool no, bool cancel)
    {
        m_btnYes.SetActive(yes);
        m_btnNo.SetActive(no);
        m_btnCancel.SetActive(cancel);
    }

    public void EnabelYes()
    {
        EnableButtons(true, false, false);
    }

    public void EnabelYesNO()
    {
        EnableButtons(true, true, false);
    }

    // 确定 + 取消；取消走 NoHandle
    public void EnableYesCancle()
    {
        EnableButtons(true, false, true);
    }

    public void SetYesHandle(Action handle)
    {
        m_yesHandle = handle;
    }

    public void SetNoHandle(Action handle)
    {
        m_noHandle = handle;
    }

    void Close(Action handle)
    {
        if (handle != null)
        {
            handle();
        }
        gameObject.SetActive(false);
        ECUpdateUIManagerInstance.Value.DestroyDialog(gameObject);
    }
}
