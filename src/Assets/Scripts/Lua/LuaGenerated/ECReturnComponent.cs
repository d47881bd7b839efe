using UnityEngine;

// The back action of a panel: InvokeClick clicks its target (an object, or the object named
// TargetObjName under the panel named TargetPanelName, or under its own object); nPriority says
// which of the open panels' back actions comes first.
public class ECReturnComponent : MonoBehaviour
{
    public enum TargetType
    {
        Object = 0,
        Name = 1,
    }

    public TargetType nType;
    public GameObject TargetObj;
    public string TargetPanelName;
    public string TargetObjName;
    public int nPriority;

    GameObject FindTarget()
    {
        if (nType == TargetType.Object)
        {
            return TargetObj;
        }
        GameObject panel = string.IsNullOrEmpty(TargetPanelName) ? gameObject : GameObject.Find(TargetPanelName);
        if (panel == null || string.IsNullOrEmpty(TargetObjName))
        {
            return panel;
        }
        Transform found = panel.transform.Find(TargetObjName);
        return found != null ? found.gameObject : null;
    }

    public void InvokeClick()
    {
        GameObject target = FindTarget();
        if (target != null && target.activeInHierarchy)
        {
            target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }
    }
}
