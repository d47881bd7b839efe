/*
 * Keeps a HUD object placed over a world-space target and shows or hides its children by
 * visibility. Each LateUpdate compares the target and camera against cached values and returns
 * early unless something moved or enableAll changed. Otherwise it tests the viewport position, the
 * enableAll flag and the cull distance. On becoming visible, SetVisible can fire a one-shot Lua
 * registry callback. Position comes from the UI camera when one is set, or otherwise from the
 * world position with a depth-based scale.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// This script, when attached to an object, will make it stay on top of the specified target.
/// </summary>

[AddComponentMenu("NGUI/HUD/Follow Target")]
public class HUDFollowTarget : MonoBehaviour
{
    /// <summary>
    /// Whether the children will be disabled when this object is no longer visible.
    /// </summary>
    public bool disableIfInvisible = true;
    /// <summary>
    /// Allow all
    /// </summary>
    public bool enableAll = true;
    /// <summary>
    /// Transform that this object will be following.
    /// </summary>
    public Transform target;

    /// <summary>
    /// Offset from the target's position.
    /// </summary>
    public Vector3 offset = Vector3.zero;

	/// <summary>
	/// Shared by every instance; LateUpdate reads gameCamera without a null check, so it must be
	/// set before any follower updates.
	/// </summary>
	public static Camera gameCamera;
	public static Camera uiCamera;

    public static float cullZDepth = 6f;
    /// <summary>
    /// Zero or below turns distance culling off; it is compared squared against the
    /// camera-to-target distance.
    /// </summary>
    public static float cullDistance;

    /// <summary>
    /// Multiplies the depth-based size when there is no UI camera, e.g. 0.12 * 60 = 7.2.
    /// </summary>
    public static float extraScale = 60;

    private Transform mTrans;
    private bool mIsVisible = false;
    private Transform mRootTrans;
    /// <summary>
    /// Together with the statics below, this caches the camera matrices once per frame and limits
    /// how many followers may become visible in a single frame.
    /// </summary>
    private static int frameCount;
    private static int maxCountActivateInOnFrame = 2;
    private static int currentCountActivateInOnFrame;
    private static Matrix4x4 cameraMatrix;
    private static Matrix4x4 projectMatrix;

    private Vector3 lastPosition = Vector3.zero;
    private Vector3 lastCameraPosition = Vector3.zero;
    private Vector3 lastCameraForward = Vector3.zero;
    private bool lastEnableAll = true;

    /// <summary>
    /// Squared-length thresholds: movement of up to 0.1 units (0.01 squared) and a tiny turn of the
    /// camera's forward vector count as no change.
    /// </summary>
    private static float DistDelta = 0.01f;
    private static float DirDelta = 0.00005f;

    /// <summary>
    /// A Lua registry reference; 0 means no callback is pending.
    /// </summary>
    public int callbackRef = 0;

    /// <summary>
    /// Cache the transform.
    /// </summary>

    void Awake() { mTrans = transform; }

    /// <summary>
    /// Hide the children until the target becomes visible, and find the UI root.
    /// </summary>

    void Start()
    {
        if (target != null)
        {
            SetVisible(false);
        }
        else
        {
            Debug.LogError("Expected to have 'target' set to a valid transform", this);
            enabled = false;
        }

        UIRoot rt = NGUITools.FindInParents<UIRoot>(transform);

        if (rt == null)
        {
            return;
        }

        mRootTrans = rt.gameObject.transform;
    }

    /// <summary>
    /// Releases any earlier pending reference before storing the new one, so only the latest
    /// callback is kept.
    /// </summary>
    public void SetCBWhenVisible(int cbRef) {
        if (this.callbackRef != 0) {
            IntPtr Ls = wLua.L.L;
            LuaDLL.luaL_unref(Ls, LuaIndexes.LUA_REGISTRYINDEX, this.callbackRef);
        }
        this.callbackRef = cbRef;
    }

    /// <summary>
    /// When showing, the pending callback is fetched from the registry, unreferenced and cleared
    /// before it is called, so it runs at most once.
    /// </summary>
    public void SetVisible(bool val) {
        mIsVisible = val;
        for (int i = 0, imax = mTrans.childCount; i < imax; ++i) { 
            NGUITools.SetActive(mTrans.GetChild(i).gameObject, val);
        }
        if (mIsVisible && this.callbackRef != 0) {
            IntPtr Ls = wLua.L.L;
            LuaDLL.lua_rawgeti(Ls, LuaIndexes.LUA_REGISTRYINDEX, this.callbackRef);
            LuaDLL.luaL_unref(Ls, LuaIndexes.LUA_REGISTRYINDEX, this.callbackRef);
            this.callbackRef = 0;
            wLua.L.Call(0);
        }
    }

    /// <summary>
    /// Update the position of the HUD object every LateUpdate.
    /// </summary>
    void LateUpdate()
    {
        if (mRootTrans == null)
        {
            return;
        }

        if (target == null)
        {
            return;
        }

        Vector3 worldPos = target.position;

        worldPos += offset;
        
		Vector3 cameraPosition = gameCamera.gameObject.transform.position;
        Vector3 cameraForward = gameCamera.gameObject.transform.forward;

        // Any one of target movement, camera movement or camera rotation past its threshold forces
        // a refresh.
        bool needUpdate = !((lastPosition - worldPos).sqrMagnitude <= DistDelta && 
            (lastCameraPosition - cameraPosition).sqrMagnitude <= DistDelta && 
            (lastCameraForward - cameraForward).sqrMagnitude <= DirDelta);
        bool enableAllChanged = !(this.lastEnableAll == enableAll);
        if (!needUpdate && !enableAllChanged) { // 无需刷新
            return;
        }

        Vector3 outWorldPos = gameCamera.WorldToViewportPoint(worldPos);
        // Orthographic cameras skip the in-front test; otherwise z must be positive. The 0..1
        // viewport bounds apply only while disableIfInvisible is set.
        bool isVisible = 
            (gameCamera.orthographic || outWorldPos.z > 0f) && 
            (!disableIfInvisible || (outWorldPos.x > 0f && outWorldPos.x < 1f && outWorldPos.y > 0f && outWorldPos.y < 1f));

        isVisible = enableAll && isVisible;
        if (isVisible && cullDistance > 0f) {
            float distance = (cameraPosition - target.position).sqrMagnitude;
            if (distance > cullDistance * cullDistance) {
                isVisible = false;
            }
        }

        // Hiding happens at once, but showing is left to the throttled branch below.
        if (mIsVisible != isVisible) {
            if (!isVisible) {
                SetVisible(isVisible);
                this.lastEnableAll = enableAll;
            }
        }

        if (isVisible) {
            // The first visible follower in a frame refreshes the shared matrices and resets the
            // activation counter.
            if (frameCount != Time.frameCount) {
                frameCount = Time.frameCount;
                cameraMatrix = gameCamera.worldToCameraMatrix;
                projectMatrix = gameCamera.projectionMatrix;
                currentCountActivateInOnFrame = 0;
            }   

            if (!mIsVisible) {
                // After two activations in a frame, the other followers stay hidden and their
                // cached positions are not updated.
                if (++currentCountActivateInOnFrame <= maxCountActivateInOnFrame) {
                    SetVisible(true);
                    this.lastEnableAll = enableAll;
                }
            }

            if (mIsVisible) {
                this.lastPosition = worldPos;
                this.lastCameraPosition = cameraPosition;
                this.lastCameraForward = cameraForward;

                if (uiCamera != null) {
                    // Uses the cached camera matrices, so the depth matches the one computed for
                    // the first follower this frame.
                    Vector3 cameraPos = cameraMatrix.MultiplyPoint3x4(worldPos);
                    Vector3 project = projectMatrix.MultiplyPoint(cameraPos);
                    mTrans.position = uiCamera.ViewportToWorldPoint(outWorldPos);
                    // The x and y of the local position are rounded to whole units. The z becomes
                    // the projected depth divided by the UI root's z scale.
                    outWorldPos = mTrans.localPosition;
                    outWorldPos.x = Mathf.FloorToInt(outWorldPos.x + 0.5f);
                    outWorldPos.y = Mathf.FloorToInt(outWorldPos.y + 0.5f);
                    outWorldPos.z = project.z / mRootTrans.localScale.z;
                    mTrans.localPosition = outWorldPos;
                    mTrans.localScale = Vector3.one;
                } else {
                    // Size follows viewport depth: z=10 gives 0.1, 12 to 24 keeps 0.12, and z=30
                    // gives 0.15. It is then scaled by fieldOfView/60.
                    float size = 0.12f;
                    if (outWorldPos.z < 12) {
                        size = outWorldPos.z / 100f;
                    } else if (outWorldPos.z > 24) {
                        size = outWorldPos.z / 100f * 0.5f;
                    }
                    float fieldOfView = gameCamera.fieldOfView;
                    size *= fieldOfView / 60f;
                    mTrans.position = worldPos;
                    mTrans.localScale = new Vector3(size * HUDFollowTarget.extraScale, size * HUDFollowTarget.extraScale, 1);
                }
            }
        }

        // Runs on every refresh that passes the early-out, whether the result is visible or not.
        this.OnUpdate(isVisible);
    }

    virtual protected void OnUpdate(bool isVisible) { 
    }

    /// <summary>
    /// Checks wLua.L so that a pending reference is released only while the Lua state still exists.
    /// </summary>
    void OnDestroy() {
        if (this.callbackRef != 0 && wLua.L != null) {
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, this.callbackRef);
            this.callbackRef = 0;
        }
    }
}
