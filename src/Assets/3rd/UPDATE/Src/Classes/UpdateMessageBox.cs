/*
 * Opens a message box panel with one or two buttons and reports which one was pressed. Show builds
 * and activates the panel at once and passes each press to an optional callback as a
 * MessageBoxResult. Pop wraps Show as an iterator that stores the result in a ReturnTuple and
 * yields each frame until the panel's GameObject is destroyed or inactive. Nothing here closes the
 * panel, so Pop's wait ends only when something else hides or destroys it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityObject = UnityEngine.Object;

public class UpdateMessageBox : MonoBehaviour
{
    public enum MessageBoxType
    {
        None,
        OK,
        YES_NO,
        OK_CANCEL
    }

    public enum MessageBoxResult
    {
        None,
        OK,	//按了OK
        YES, //按了YES
        NO,	 //按了NO
        CANCEL, //按了CANCEL
    }

    public static UIPanelUpdateMessageBox Show(string message)
    {
        return Show(message, UpdateMessageBox.MessageBoxType.OK);
    }
    public static UIPanelUpdateMessageBox Show(string message, MessageBoxType type)
    {
        return Show(message, type, null);
    }
    public static UIPanelUpdateMessageBox Show(string message, MessageBoxType type, Action<MessageBoxResult> callback)
    {
        string prefabName = "ui/prefab/panel_updatemessagebox";
        UIPanelUpdateMessageBox dlg = ECUpdateUIManagerInstance.Value.CreateDialog<UIPanelUpdateMessageBox>(prefabName);
        Debug.LogWarning("UpdateMessageBox:" + prefabName + ":" + dlg);
        UpdateMsgBoxSleepControl.AddSleepControl(dlg.gameObject, 30, 30000);

        // The first button maps to OK or YES; the second maps to NO for YES_NO and to CANCEL for
        // OK_CANCEL. MessageBoxType.None matches no case, so no buttons are enabled or wired.
        switch (type)
        {
            case MessageBoxType.OK:
                dlg.EnabelYes();
                if (callback != null)
                {
                    dlg.SetYesHandle(
                        () => { callback.Invoke(MessageBoxResult.OK); }
                   );
                }
                break;
            case MessageBoxType.YES_NO:
                dlg.EnabelYesNO();
                if (callback != null)
                {
                    dlg.SetYesHandle(
                        () => { callback.Invoke(MessageBoxResult.YES); }
                   );
                    dlg.SetNoHandle(
                        () => { callback.Invoke(MessageBoxResult.NO); }
                   );
                }
                break;
            case MessageBoxType.OK_CANCEL:
                dlg.EnableYesCancle();
                if (callback != null)
                {
                    dlg.SetYesHandle(
                        () => { callback.Invoke(MessageBoxResult.OK); }
                    );
                    dlg.SetNoHandle(
                        () => { callback.Invoke(MessageBoxResult.CANCEL); }
                   );
                }
                break;
        }
        // supportEncoding lets NGUI interpret inline encoding codes in the message instead of
        // showing them as text.
        dlg.Txt_Message.supportEncoding = true;
        dlg.Txt_Message.text = message;
        dlg.gameObject.SetActive(true);
        return dlg;
    }

    public static IEnumerable Pop(string message, MessageBoxType type)
    {
        return Pop(message, type, null);
    }

    public static IEnumerable Pop(string message, MessageBoxType type, ReturnTuple<MessageBoxResult> result)
    {
        if (result != null)
        {
            // Reset first so a panel closed without a press reads as None.
            result.value_0 = MessageBoxResult.None;
        }

        UIPanelUpdateMessageBox dialog = UpdateMessageBox.Show
        (
            message,
            type,
             (MessageBoxResult ret) =>
             {
                 if (result != null)
                 {
                     result.value_0 = ret;
                 }
             }
        );

        GameObject go = (dialog as UIPanelUpdateMessageBox).gameObject;
        // Unity's bool check on go turns false once the object is destroyed, which also ends the
        // wait.
        while (go && go.activeSelf)
        {
            yield return null;
        }

    }
}
