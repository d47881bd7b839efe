/*
 * Runs a scratch-off card on a mesh: an Alpha8 mask texture fed to the material's blend property
 * starts fully opaque, and touches wear it away. Update passes the first touch to PaintAt, which
 * raycasts the screen point against this object's MeshCollider and turns the hit UV into a mask
 * pixel. There it stamps the brush, multiplying mask alpha by one minus brush alpha, at steps
 * along the line from the previous point. lastCenterX and lastCenterY hold that previous point,
 * with -1 meaning none inside the collider, and PaintToBounder carries strokes to the texture edge
 * when the touch enters or leaves. After every touch event the mask is uploaded and removedRate is
 * re-estimated from 100 sampled pixels.
 */
using UnityEngine;

/*
 *@brief 刮刮乐游戏
 *@note - 挂在需要刮的模型上
*/
public class GuaGuaLe : MonoBehaviour {
	/// <summary>
	/// Mask resolution in pixels; brush stamps and stroke stepping work in these pixel units.
	/// </summary>
	private int width = 128;
	private int height = 128;
    public GameObject targetObj;
    public Camera cam;
    public Texture2D brushTexture;
    private Material mat;
    /// <summary>
    /// The mask is created only when the renderer's material uses exactly this shader.
    /// </summary>
    private string shaderName = "Custom/GuaGuaLe/Mask_GuaGuaLe";
    private string propertyName = "_Blend_Texture";
    private Texture2D maskTexture;//mask贴图
    private MeshCollider cld;
    /// <summary>
    /// Fraction from 0 to 1 of sampled mask pixels with alpha below 0.5; MaskAll sets it to 0 and
    /// ShowAll to 1.
    /// </summary>
    public float removedRate;//透出率
    /// <summary>
    /// Spacing in mask pixels between consecutive brush stamps along a stroke.
    /// </summary>
    private int pixelStep = 3;//笔刷点采样步长,越小越精细
    /// <summary>
    /// UV change per screen pixel on each axis; stays zero until CalculateScreenToUV succeeds, and
    /// PaintAt retries it while zero.
    /// </summary>
    private Vector2 screenSpaceToUVSpace;
    private int brushWidth;
    private int brushHeight;
    private Color[] brushColors;
    /// <summary>
    /// -1 in either coordinate means the previous touch was not on the collider.
    /// </summary>
    private int lastCenterX = -1;
    private int lastCenterY = -1;
    private Vector3 lastMousePosition;
    private Vector3 mouseDelta;

    void Start () {
        Init();
    }

    void Init() {
        if (targetObj == null) {
            targetObj = this.gameObject;
        }

        if (targetObj != null && targetObj.GetComponent<Renderer>() != null) {
            // Renderer.material gives this renderer its own material instance, so setting the mask
            // does not touch other objects sharing the material.
            mat = targetObj.GetComponent<Renderer>().material;
        }
        //生成Mask贴图
        if (mat != null && mat.shader.name == shaderName) {
            // Alpha8 stores only alpha, which is all the multiply uses; Clamp stops UV samples at
            // the edges from wrapping to the opposite side.
            maskTexture = new Texture2D(width, height, TextureFormat.Alpha8, false);
            maskTexture.wrapMode = TextureWrapMode.Clamp;
            mat.SetTexture(propertyName, maskTexture);
            MaskAll();
        }

        if (brushTexture != null) {
            // GetPixels is row-major from the bottom row, so a brush pixel is brushColors[y *
            // brushWidth + x], as PaintMuliplyAt indexes it.
            brushColors = brushTexture.GetPixels();
            brushWidth = brushTexture.width;
            brushHeight = brushTexture.height;
        } else {
            Debug.LogError("Missing brushTextures ");
        }

        if (cam == null) {
            cam = UICamera.currentCamera;
        }

        cld = GetComponent<MeshCollider>();
        if (cld == null) {
            Debug.LogError("Missing MeshCollider ");
        }

        // cam and cld must already be set here, because CalculateScreenToUV raycasts through
        // IsHit.
        lastCenterX = -1;
        lastCenterY = -1;
        CalculateScreenToUV();
    }

    //计算屏幕坐标转换到UV坐标的转换比率
    void CalculateScreenToUV() {
            // Projects the bounds center and the point halfway to bounds.max onto the screen,
            // raycasts both, and divides the UV difference by the screen difference per axis.
            // Example: screen x 400 and 500 hitting UV x 0.5 and 0.6 gives 0.001 UV per pixel. If
            // either ray misses, the ratio stays unchanged.
            MeshRenderer mr = this.gameObject.GetComponent<MeshRenderer>();
        if (mr != null) {
            Bounds bounds = mr.bounds;
            Vector3 ws0 = bounds.center;
            Vector3 ws1 = (bounds.center + bounds.max) * 0.5f;
            Vector3 sp0 = cam.WorldToScreenPoint(ws0);
            Vector3 sp1 = cam.WorldToScreenPoint(ws1);
            RaycastHit rh0;
            RaycastHit rh1;
            if (IsHit(sp0, out rh0) && IsHit(sp1, out rh1)) {
                Vector2 uv0 = rh0.textureCoord;
                Vector2 uv1 = rh1.textureCoord;
                screenSpaceToUVSpace = new Vector2((uv1.x - uv0.x) / (sp1.x - sp0.x), (uv1.y - uv0.y) / (sp1.y - sp0.y));
                return;
            }
        }
        Debug.LogWarning("Cal screenSpaceToUVSpace fail");
    }

    void Update() {
        if (Input.touchCount >= 1) {
            Touch touch = Input.GetTouch(0);
            // Began and Moved touches paint; Stationary touches do nothing.
            if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved && touch.phase != TouchPhase.Canceled) {
                PaintAt(touch.position, touch.deltaPosition, touch.phase == TouchPhase.Began);
            } else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
                TouchEnd();
            }
        }
    }

    //手指移开
    void TouchEnd() {
        lastCenterX = -1;
        lastCenterY = -1;
    }

    /*屏幕坐标是否击中MeshCollider
     * check whether the screen point hit meshCollider
     */
    bool IsHit(Vector3 screenPoint, out RaycastHit hit) {
        //发射射线
        bool isHint = cld.Raycast(cam.ScreenPointToRay(screenPoint), out hit, cam.farClipPlane);
        // The ray is tested only against this object's MeshCollider, out to the camera's far clip
        // distance.
        return isHint;
    }

    //沿着鼠标方向重绘直到边界，避免边角部分刮不到
    void PaintToBounder(int centerX, int centerY, Vector2 delta) {
        // Turns the screen-space movement into a UV direction; zero movement gives no direction,
        // so nothing is drawn.
        Vector2 uvDelta = new Vector2(delta.x * screenSpaceToUVSpace.x, delta.y * screenSpaceToUVSpace.y);
        if (uvDelta == Vector2.zero) { return; }
        uvDelta = uvDelta.normalized;
        // Makes each step pixelStep mask pixels along the longer texture side; with 128x128 and a
        // step of 3, a rightward stroke from x 120 stamps at 123 and 126, then stops at 129.
        float k = 1f * pixelStep / Mathf.Max(maskTexture.width, maskTexture.height);
        Vector2 step = uvDelta * k;
        float mx = centerX + step.x * maskTexture.width;
        float my = centerY + step.y * maskTexture.height;
        int nIter = 0;
        while (0 <= mx && mx < maskTexture.width && 0 <= my && my < maskTexture.height) {
            PaintMuliplyAt((int)mx, (int)my);
            mx += step.x * maskTexture.width;
            my += step.y * maskTexture.height;
            nIter++;
        }
    }
    /*根据kick到的UV描线
    *
    */
    public void PaintAt(Vector3 mousePosition, Vector2 mouseDelta, bool isBegan) {
        // Retried here because the camera or mesh may not have been on screen when Init ran.
        if (screenSpaceToUVSpace == Vector2.zero) {
            CalculateScreenToUV();
        }
        RaycastHit hit;
        bool isHit = IsHit(mousePosition, out hit);
        if (!isHit) {
            // The touch has just left the collider: the last stroke is extended in its movement
            // direction to the texture edge so border pixels get scratched.
            if (LastIsInCldArea()) {
                PaintToBounder(lastCenterX, lastCenterY, mouseDelta);
                maskTexture.Apply();
                CalculateRemovedRate();
            }

            lastCenterX = -1;
            lastCenterY = -1;
            return;
        }
        Vector2 uv = hit.textureCoord;
        uv.x *= maskTexture.width;
        uv.y *= maskTexture.height;
        int centerX = Mathf.FloorToInt(uv.x);
        int centerY = Mathf.FloorToInt(uv.y);
        // The touch came from outside the collider or is new: paints backwards from the entry
        // point toward the edge it crossed.
        if(!LastIsInCldArea()) {
            PaintToBounder(centerX, centerY, mouseDelta*-1f);
        }

        if (LastIsInCldArea() && HasMoved(centerX, centerY)) {
            // Stroke length is the larger axis distance, split into stamps no more than pixelStep
            // apart. Example: from (10,10) to (20,14), n is 10 and segment is 4, giving stamps at
            // x 10, 12, 15, 17, 20 and y 10 to 14. HasMoved guarantees n of at least 1, so segment
            // is never zero here.
            int n = Mathf.Max(Mathf.Abs(lastCenterX - centerX), Mathf.Abs(lastCenterY - centerY));
            int segment = Mathf.CeilToInt((float)n / pixelStep);
            for (int i = 0; i <= segment; i++) {
                float rate = (float)i / segment;
                int centerLerpX = Mathf.FloorToInt(Mathf.Lerp(lastCenterX, centerX, rate));
                int centerLerpY = Mathf.FloorToInt(Mathf.Lerp(lastCenterY, centerY, rate));
                PaintMuliplyAt(centerLerpX, centerLerpY);
            }
        } else {
            PaintMuliplyAt(centerX, centerY);
        }

        // Uploaded once per touch event rather than once per stamp.
        maskTexture.Apply();
        CalculateRemovedRate();
        lastCenterX = centerX;
        lastCenterY = centerY;
    }

    //check透出率
    void CalculateRemovedRate() {
        // Samples 100 evenly spaced pixels instead of all of them; for 128x128 the stride is
        // 163.84, so index floor(i * 163.84) is read.
        Color[] colors = maskTexture.GetPixels();
        int n = 0;
        int interval = 100;
        float offset = colors.Length / (float)interval;
        for (int i = 0; i < 100; i++) {
            if (colors[Mathf.FloorToInt(i * offset)].a < 0.5f) {
                n++;
            }
        }
        removedRate = n / (float)interval;
    }

    //蒙粉
    public void MaskAll() {
        // Uses maskTexture, so it can only run after Init has created the mask.
        maskTexture.SetPixels(PureColors(maskTexture.width, maskTexture.height, new Color(1f, 1f, 1f, 1f)));
        maskTexture.Apply();
        removedRate = 0f;
    }

    //显示所有
    public void ShowAll() {
        maskTexture.SetPixels(PureColors(maskTexture.width, maskTexture.height, new Color(1f, 1f, 1f, 0f)));
        maskTexture.Apply();
        removedRate = 1f;
    }

    void PaintMuliplyAt(int centerX, int centerY) {
        // Places the brush rectangle centered on the pixel, then clamps it to the mask. leftOffset
        // counts brush rows and columns cut off at the low side, and rightOffset is minus the
        // amount cut at the high side. Example: a 32-wide brush at x 5 spans -11 to 21, is clamped
        // to 0 to 21, and uses brush columns 11 to 31, so it matches the 21-pixel mask region.
        Vector2 leftDownPos = new Vector2(centerX - brushWidth / 2, centerY - brushHeight / 2);
        Vector2 rightUpPos = leftDownPos + new Vector2(brushWidth, brushHeight);
        Vector2 newLeftDownPos = new Vector2(Mathf.Clamp(leftDownPos.x, 0, maskTexture.width), Mathf.Clamp(leftDownPos.y, 0, maskTexture.height));
        Vector2 newRightUpPos = new Vector2(Mathf.Clamp(rightUpPos.x, 0, maskTexture.width), Mathf.Clamp(rightUpPos.y, 0, maskTexture.height));
        Vector2 leftOffset = leftDownPos == newLeftDownPos ? Vector2.zero : newLeftDownPos - leftDownPos;
        Vector2 rightOffset = rightUpPos == newRightUpPos ? Vector2.zero : newRightUpPos - rightUpPos;
        Color[] maskColors = maskTexture.GetPixels((int)newLeftDownPos.x, (int)newLeftDownPos.y, (int)(newRightUpPos.x - newLeftDownPos.x), (int)(newRightUpPos.y - newLeftDownPos.y));
        Color[] useBrushColors = null;
        if (leftOffset != Vector2.zero || rightOffset != Vector2.zero) {
            Color[] newBrushColors = new Color[maskColors.Length];
            int i = 0;
            for (int y = (int)leftOffset.y; y < (int)rightOffset.y + brushHeight; y++) {
                for (int x = (int)leftOffset.x; x < (int)rightOffset.x + brushWidth; x++) {
                    newBrushColors[i] = brushColors[y * brushWidth + x];
                    i++;
                }
            }
            useBrushColors = newBrushColors;
        } else {
            useBrushColors = brushColors;
        }
        for (int i = 0; i < useBrushColors.Length; i++) {
            // Brush alpha 1 clears a pixel and 0.5 halves it; repeated stamps only lower mask
            // alpha, never raise it.
            maskColors[i].a *= 1 - useBrushColors[i].a;
        }
        maskTexture.SetPixels((int)newLeftDownPos.x, (int)newLeftDownPos.y, (int)(newRightUpPos.x - newLeftDownPos.x), (int)(newRightUpPos.y - newLeftDownPos.y), maskColors);
    }

    bool HasMoved(int centerX, int centerY) {
        // True when the stroke has reached a different mask pixel than the last recorded one.
        return lastCenterX != centerX || lastCenterY != centerY;
    }

    bool LastIsInCldArea() {
        // False after TouchEnd, after leaving the collider, and before the first hit.
        return lastCenterX != -1 && lastCenterY != -1;
    }

    Color[] PureColors(int width, int height, Color color) {
        Color[] colors = new Color [width * height];
        for (int i = 0; i < colors.Length; i++) {
            colors[i] = color;
        }
        return colors;
    }
}
