using UnityEngine;

// 更新面板（prefab ui/prefab/panel_update）：程序/资源版本号、状态文字、进度条和进度文字
public class UIPanelUpdate : MonoBehaviour
{
    public GameObject sub_programTextGroup;
    public GameObject sub_resourceTextGroup;
    public UILabel sub_programLocalVersion;
    public UILabel sub_programNewestVersion;
    public UILabel sub_resourceLocalVersion;
    public UILabel sub_resourceNewestVersion;
    public UISlider sub_progress;
    public UILabel sub_progressText;
    public UILabel sub_statusText;

    void Awake()
    {
        sub_programTextGroup = ECUnityHelper.FindChild(gameObject, "Group_Program");
        sub_resourceTextGroup = ECUnityHelper.FindChild(gameObject, "Group_Resource");
        sub_programLocalVersion = Label(sub_programTextGroup, "Txt_LocalVersion");
        sub_programNewestVersion = Label(sub_programTextGroup, "Txt_NewestVersion");
        sub_resourceLocalVersion = Label(sub_resourceTextGroup, "Txt_LocalVersion");
        sub_resourceNewestVersion = Label(sub_resourceTextGroup, "Txt_NewestVersion");
        sub_progress = ECUnityHelper.FindChild(gameObject, "Progress").GetComponent<UISlider>();
        sub_progressText = Label(gameObject, "Txt_Progress");
        sub_statusText = Label(gameObject, "Txt_Status");
    }

    static UILabel Label(GameObject parent, string name)
    {
        return ECUnityHelper.FindChild(parent, name).GetComponent<UILabel>();
    }

    // 评测模式下不显示程序和资源的版本号
    public void ProcessEvaluationMode()
    {
        bool showVersion = !EntryPoint.Instance.IsEvaluation();
        sub_programLocalVersion.gameObject.SetActive(showVersion);
        sub_programNewestVersion.gameObject.SetActive(showVersion);
        sub_resourceLocalVersion.gameObject.SetActive(showVersion);
        sub_resourceNewestVersion.gameObject.SetActive(showVersion);
    }
}
