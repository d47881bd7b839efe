//游戏：本次运行是否为体验服（preview）版本。第一次问起时按体验服开关定下，之后改开关要到下次启动才生效
public partial class ECGame
{
    private bool? m_previewState;

    public bool PreviewState
    {
        get
        {
            if (m_previewState == null)
            {
                m_previewState = ProgramUpdate.GetPreviewSwitch();
            }
            return m_previewState.Value;
        }
    }
}
