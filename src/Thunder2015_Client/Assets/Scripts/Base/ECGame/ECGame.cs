//游戏：持有主摄像机，每帧由 EntryPoint 的 Update/LateUpdate 驱动
public partial class ECGame
{
    private static ECGame s_instance;
    private MainCamera m_mainCamera;

    public static ECGame Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ECGame();
            }
            return s_instance;
        }
    }

    public MainCamera MainCamera
    {
        get { return m_mainCamera; }
    }

    public bool Init()
    {
        m_mainCamera = new MainCamera();
        return true;
    }

    public void Tick(float dt)
    {
        if (m_mainCamera != null)
        {
            m_mainCamera.Tick();
        }
    }

    public void LateTick(float dt)
    {
        if (m_mainCamera != null)
        {
            m_mainCamera.LateTick(dt);
        }
    }
}
