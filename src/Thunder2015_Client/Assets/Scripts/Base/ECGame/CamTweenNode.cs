//摄像机过渡(TWEEN 模式)的一端：水平距离、高度、视角、绕主角的水平角度、注视点偏移
public class CamTweenNode
{
    public float XZDistance;
    public float YDistance;
    public float fov;
    public float YAngle;
    public float offsetX;
    public float offsetY;
}
