/*
 * Shows an update dialog prefab and waits for the player to press one of two buttons, as an
 * iterator the caller steps once per frame. Each method turns on one button group in the prefab
 * and hides the other. Each button's click is wired to a closure that sets a local flag and writes
 * the answer into the ReturnTuple. The loop yields null until that flag is set and then destroys
 * the dialog, so the answer should be read from value_0 after iteration ends.
 */
using System.Collections;
using UnityEngine;

public class UpdateChooseBox
{
    public static IEnumerable ChooseWhetherUpdate(string title, string content, ReturnTuple<bool> result)
    {
        string prefabName = "ui/prefab/panel_updatechoose";

        var dialog = ECUpdateUIManagerInstance.Value.CreateDialog(prefabName);

        // Registers a sleep controller on the dialog with a 30 second wake time and priority
        // 30000; the component lives on the dialog, so its OnDestroy runs when the dialog is
        // destroyed.
        UpdateMsgBoxSleepControl.AddSleepControl(dialog.gameObject, 30, 30000);


        var Group_UpdateTypeChoose = ECUnityHelper.FindChild(dialog, new string[] { "Widget", "Group_UpdateTypeChoose" });
        Group_UpdateTypeChoose.SetActive(false);
        var Group_UpdateChoose = ECUnityHelper.FindChild(dialog, new string[] { "Widget", "Group_UpdateChoose" });
        Group_UpdateChoose.SetActive(true);

        ECUnityHelper
            .FindChild(Group_UpdateChoose, new string[] { "Scroll View", "Txt_UpdateMessageTitle" })
            .GetComponent<UILabel>().text = title;
        ECUnityHelper
            .FindChild(Group_UpdateChoose, new string[] { "Scroll View", "Txt_UpdateMessage" })
            .GetComponent<UILabel>().text = content;

        var hasChoose = false;
        // Default before any click; if the caller abandons iteration early, it reads false.
        result.value_0 = false;
        EventDelegate.Add(ECUnityHelper.FindChild(Group_UpdateChoose, "Btn_Yes").GetComponent<UIButton>().onClick, () =>
        {
            hasChoose = true;
            result.value_0 = true;
        });
        EventDelegate.Add(ECUnityHelper.FindChild(Group_UpdateChoose, "Btn_No").GetComponent<UIButton>().onClick, () =>
        {
            hasChoose = true;
            result.value_0 = false;
        });

        while (!hasChoose)
        {
            yield return null;
        }

        ECUpdateUIManagerInstance.Value.DestroyDialog(dialog);
        yield break;
    }

    public enum YYBUpdateStyle
    {
        None,
        InGame,
        PopYYB,
    }

    public static IEnumerable ChooseYYBUpdateStyle(ReturnTuple<YYBUpdateStyle> result)
    {
        string prefabName = "ui/prefab/panel_updatechoose";

        var dialog = ECUpdateUIManagerInstance.Value.CreateDialog(prefabName);

        UpdateMsgBoxSleepControl.AddSleepControl(dialog.gameObject, 30, 30000);

        var Group_UpdateChoose = ECUnityHelper.FindChild(dialog, new string[] { "Widget", "Group_UpdateChoose" });
        Group_UpdateChoose.SetActive(false);
        var Group_UpdateTypeChoose = ECUnityHelper.FindChild(dialog, new string[] { "Widget", "Group_UpdateTypeChoose" });
        Group_UpdateTypeChoose.SetActive(true);


        var hasChoose = false;
        // Stays None only if the loop is left before either button is pressed.
        result.value_0 = YYBUpdateStyle.None;
        EventDelegate.Add(ECUnityHelper.FindChild(Group_UpdateTypeChoose, "Btn_Type01").GetComponent<UIButton>().onClick, () =>
        {
            hasChoose = true;
            result.value_0 = YYBUpdateStyle.InGame;
        });
        EventDelegate.Add(ECUnityHelper.FindChild(Group_UpdateTypeChoose, "Btn_Type02").GetComponent<UIButton>().onClick, () =>
        {
            hasChoose = true;
            result.value_0 = YYBUpdateStyle.PopYYB;
        });

        while (!hasChoose)
        {
            yield return null;
        }

        ECUpdateUIManagerInstance.Value.DestroyDialog(dialog);
        yield break;
    }
}
