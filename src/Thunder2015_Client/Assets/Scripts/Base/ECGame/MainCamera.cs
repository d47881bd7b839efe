/*
 * Positions the main camera rig around the host GameObject each frame according to a static mode
 * value: LateTick does the per-frame placement and aiming, and Tick turns held joystick input into
 * ManualAdjustCamera calls. The static properties and functions forward to the instance at
 * ECGame.Instance.MainCamera. The mode switches (resetcamera, portraitcamera, TweenCamera,
 * movecamera and the rest) only set state, and the next LateTick acts on it. The shared state is
 * _targetOffset, the rig's offset from the host: LateTick re-reads it from the rig after placing
 * it, and ManualAdjustCamera and the SetCameraParam functions rewrite it. Transitional modes ease
 * toward a goal each frame and switch themselves to NORMAL or PORTRAIT_VIEW once close enough, or
 * after modebreak, while zoom requests and the end of manual control are reported to Lua global
 * functions.
 */
using System;
using UnityEngine;
using LuaInterface;

public class MainCamera
{
    /// <summary>
    /// LateTick ends RESET, PHOTO, PORTRAIT and NEW_MOVE on its own: the first, second and fourth
    /// end in NORMAL, and PORTRAIT ends in PORTRAIT_VIEW. The other modes persist until a static
    /// switch function sets another mode.
    /// </summary>
    public enum CAMERA_MODE
    {
        NORMAL,
        RESET,
        AUTOMOVE,
        PORTRAIT,
        PORTRAIT_VIEW,
        PHOTO,
        NEW_MOVE,
        HOME,
        PURIKURA,
        TWEEN,
        MERAK_MAP,
    };


    /// <summary>
    /// Methods that place the camera move this camera's parent transform (the rig) rather than the
    /// camera's own transform, and most of them return early when this is null.
    /// </summary>
    public static UnityEngine.Camera s_controledCamera;
    private GameObject _hostPlayer;

    public UnityEngine.Camera CurCam
    {
        get
        {
            return s_controledCamera;
        }
    }

   
    public GameObject Host
    {
        get { return _hostPlayer; }
        set { _hostPlayer = value; }
    }

    /// <summary>
    /// Looks up the UIJoystick on panel_joystick/Widget the first time it is needed and caches it;
    /// while that object is missing, the lookup is repeated on each access and null is returned.
    /// </summary>
    private UIJoystick joystick
    {
        get
        {
            if (compJoystick == null)
            {
                GameObject g = GameObject.Find("panel_joystick/Widget");
                if (g)
                {
                    compJoystick = g.GetComponent<UIJoystick>();
                }

                return compJoystick;
            }
            else
            {
                return compJoystick;
            }
        }
    }

    // -------------------------       static     ------------------------
    public static bool automovemode
    {
        // These static properties read and write fields of the ECGame.Instance.MainCamera
        // instance, so Lua or other callers can tune the shared camera without holding a reference
        // to it.
        get { return ECGame.Instance.MainCamera.Automovemode; }
        set { ECGame.Instance.MainCamera.Automovemode = value; }
    }
    public static bool cgfollowmode
    {
        get { return ECGame.Instance.MainCamera._cgfollowmode; }
        set { ECGame.Instance.MainCamera._cgfollowmode = value; }
    }

    public static float portraitYAngle
    {
        get { return ECGame.Instance.MainCamera._PortraitYAngle; }
        set { ECGame.Instance.MainCamera._PortraitYAngle = value; }
    }

    public static float defaultXZdistance
    {
        get { return ECGame.Instance.MainCamera._defaultXZdistance; }
        set { ECGame.Instance.MainCamera._defaultXZdistance = value; }
    }

    public static float defaultYdistance
    {
        get { return ECGame.Instance.MainCamera._defaultYdistance; }
        set { ECGame.Instance.MainCamera._defaultYdistance = value; }
    }

    public static float portraitXZdistance
    {
        get { return ECGame.Instance.MainCamera._portraitXZdistance; }
        set { ECGame.Instance.MainCamera._portraitXZdistance = value; }
    }

    public static float portraitYdistance
    {
        get { return ECGame.Instance.MainCamera._portraitYdistance; }
        set { ECGame.Instance.MainCamera._portraitYdistance = value; }
    }

    public static float autoMoveSpeedRatio
    {
        get { return ECGame.Instance.MainCamera._automovespeedratio; }
        set { ECGame.Instance.MainCamera._automovespeedratio = value; }
    }

    /// <summary>
    /// A set is ignored unless both a camera and a host exist, so EnterFreeCamMode called before
    /// they are assigned still returns true but leaves free-camera mode off.
    /// </summary>
    public static bool freedom_cam
    {
        get { return ECGame.Instance.MainCamera._freedom_cam; }
        set 
        {
            if (ECGame.Instance.MainCamera.CurCam == null)
            {
                return;
            }

            if (ECGame.Instance.MainCamera.Host == null)
            {
                return;
            }

            ECGame.Instance.MainCamera._freedom_cam = value; 
        }
    }

    public static float ScaleModeRatio
    {
        get { return ECGame.Instance.MainCamera._scaleModeRatio; }
        set { ECGame.Instance.MainCamera._scaleModeRatio = value; }
    }

    public static bool AutoAdjustToSeeHost
    {
        get { return ECGame.Instance.MainCamera._autoAdjustToSeeHost; }
        set { ECGame.Instance.MainCamera._autoAdjustToSeeHost = value; }
    }

    #region new camera params
    /// <summary>
    /// Start and end poses for TWEEN mode; LateTick blends every field linearly from tween1 to
    /// tween2 as tweenTime runs up to tweenDuration.
    /// </summary>
    public CamTweenNode tween1 = new CamTweenNode();
    public CamTweenNode tween2 = new CamTweenNode();
    /// <summary>
    /// LateTick replaces a duration of zero or less with 1 before dividing by it.
    /// </summary>
    public float tweenDuration = 1f;
    /// <summary>
    /// Reset to 0 by TweenCamera and advanced in LateTick by dt divided by Time.timeScale; with
    /// timeScale 0.5 and dt 0.01 it grows by 0.02 per frame.
    /// </summary>
    public float tweenTime;

    /// <summary>
    /// Single-field accessors for tween1 and tween2 on the shared instance, so a caller can set up
    /// both poses before calling TweenCamera.
    /// </summary>
    public static float Tween1_XZDistance
    {
        get { return ECGame.Instance.MainCamera.tween1.XZDistance; }
        set { ECGame.Instance.MainCamera.tween1.XZDistance = value; }
    }
    public static float Tween2_XZDistance
    {
        get { return ECGame.Instance.MainCamera.tween2.XZDistance; }
        set { ECGame.Instance.MainCamera.tween2.XZDistance = value; }
    }
    public static float Tween1_YDistance
    {
        get { return ECGame.Instance.MainCamera.tween1.YDistance; }
        set { ECGame.Instance.MainCamera.tween1.YDistance = value; }
    }
    public static float Tween2_YDistance
    {
        get { return ECGame.Instance.MainCamera.tween2.YDistance; }
        set { ECGame.Instance.MainCamera.tween2.YDistance = value; }
    }
    public static float Tween1_FOV
    {
        get { return ECGame.Instance.MainCamera.tween1.fov; }
        set { ECGame.Instance.MainCamera.tween1.fov = value; }
    }
    public static float Tween2_FOV
    {
        get { return ECGame.Instance.MainCamera.tween2.fov; }
        set { ECGame.Instance.MainCamera.tween2.fov = value; }
    }
    public static float Tween1_YAngle
    {
        get { return ECGame.Instance.MainCamera.tween1.YAngle; }
        set { ECGame.Instance.MainCamera.tween1.YAngle = value; }
    }
    public static float Tween2_YAngle
    {
        get { return ECGame.Instance.MainCamera.tween2.YAngle; }
        set { ECGame.Instance.MainCamera.tween2.YAngle = value; }
    }
    public static float Tween1_OffsetX
    {
        get { return ECGame.Instance.MainCamera.tween1.offsetX; }
        set { ECGame.Instance.MainCamera.tween1.offsetX = value; }
    }
    public static float Tween2_OffsetX
    {
        get { return ECGame.Instance.MainCamera.tween2.offsetX; }
        set { ECGame.Instance.MainCamera.tween2.offsetX = value; }
    }
    public static float Tween1_OffsetY
    {
        get { return ECGame.Instance.MainCamera.tween1.offsetY; }
        set { ECGame.Instance.MainCamera.tween1.offsetY = value; }
    }
    public static float Tween2_OffsetY
    {
        get { return ECGame.Instance.MainCamera.tween2.offsetY; }
        set { ECGame.Instance.MainCamera.tween2.offsetY = value; }
    }
    public static float Tween_Duration
    {
        get { return ECGame.Instance.MainCamera.tweenDuration; }
        set { ECGame.Instance.MainCamera.tweenDuration = value; }
    }
    #endregion

    public bool _cgfollowmode = true;
    /// <summary>
    /// Set by modebreak to make the active transitional mode finish on the next LateTick. Each
    /// branch that honours it clears it again when the mode ends, and movecamera clears it on
    /// entry.
    /// </summary>
    public static bool _mode_break = false;
    /// <summary>
    /// Limits for the accumulated free-camera pans: cur_xmove_distance is kept within plus or minus
    /// 4 and cur_zmove_distance within plus or minus 3. Both totals are zeroed on entering and
    /// leaving free-camera mode.
    /// </summary>
    public static float xmove_maxdistance = 4.0f;
    public static float zmove_maxdistance = 3.0f;
    public static float cur_xmove_distance = 0;
    public static float cur_zmove_distance = 0;
    /// <summary>
    /// When false, ManualAdjustCamera ignores every adjustment while the mode is PORTRAIT_VIEW.
    /// </summary>
    public static bool can_touch_in_portrait_view = false;
    /// <summary>
    /// Chooses whether RESET and PORTRAIT aim from the host's facing or from
    /// portrait_view_start_dir, the camera forward captured by resetcamera or portraitcamera.
    /// </summary>
    public static bool portrait_view_use_host_dir = true;
    /// <summary>
    /// Yaw in degrees added around the vertical axis to the host's forward when PHOTO, and PORTRAIT
    /// using the host direction, pick their goal.
    /// </summary>
    public float _PortraitYAngle;
    /// <summary>
    /// Zoom limits for the "move" adjustment. Outside HOME, an offset length of 12 or more (when
    /// zooming out) or below 0.9 (when zooming in) is refused; in HOME the bounds are 12 and 3.
    /// </summary>
    public static float _maxcameradistance = 12.0f;
    public static float _mincameradistance = 0.9f;
    public static float _maxhomedistance = 12.0f;
    public static float _minhomedistance = 3.0f;
    public static float _in_portraitdistance = 3.0f;
    public static float _out_portraitdistance = 2.5f;
    private Vector3 portrait_view_start_dir = new Vector3(0, 0, 0);

    //自动镜头模式在开始注视一个点时重置timer，防止频繁旋转移动镜头。
    private bool _autoMoveModeCameraMoving = false;
    private Vector3 _autoMoveModeDstForward = new Vector3(0, 0, 0);
    /// <summary>
    /// Seconds before AUTOMOVE may start a swing. It is set to 4 when AUTOMOVE is entered and
    /// whenever the player yaws manually, and it counts down only while no swing is running.
    /// </summary>
    private float _autoMoveModeCD = 0f;

    /// <summary>
    /// While true, LateTick only keeps the rig out of terrain along its current line to the host
    /// and returns before the look-at step. Tick also turns joystick input into xmove and zmove
    /// pans.
    /// </summary>
    private bool _freedom_cam;
    /// <summary>
    /// Goal distance and rate for NEW_MOVE, set by movecamera.
    /// </summary>
    private float _cameraToTargetDist;
    private float _cameraMoveSpeed;
    private bool _resetmode;
    private Vector3 _hostlastdir;

    /// <summary>
    /// Turning this on enters AUTOMOVE with no swing running and a 4 second delay. Turning it off
    /// changes the mode only when AUTOMOVE is active, so it does not knock the camera out of
    /// another mode.
    /// </summary>
    public bool Automovemode 
    {
        get
        {
            return _camera_mode == CAMERA_MODE.AUTOMOVE;
        }
        set
        {
            Transform camt = null;
            if (null != CurCam && null != CurCam.gameObject)
            {
                camt = CurCam.gameObject.transform;
                camt = camt.parent;
            }
            if (value)
            {
                _camera_mode = CAMERA_MODE.AUTOMOVE;
                _autoMoveModeCameraMoving = false;
                _autoMoveModeCD = 4f;
            }
            else if (_camera_mode == CAMERA_MODE.AUTOMOVE)
            {
                _camera_mode = CAMERA_MODE.NORMAL;
            }
        }
    }

    /// <summary>
    /// Static, so one flag is shared by every MainCamera object; it records that a manual
    /// adjustment has happened since manual control was last ended.
    /// </summary>
    private static bool _manual = false;
    /// <summary>
    /// Setting false after true passes the move, yaw and pitch flags to OnEndManualOp and then
    /// clears them. Repeated true sets change nothing, so each manual session is reported once.
    /// </summary>
    public bool inManualCameraControl
    {
        get { return _manual; }
        set
        {
            if (value)
            {
                _manual = true;
            }
            else
            {
                if (_manual)
                {
                    OnEndManualOp(_hasmanuallymove, _hasmanuallyyaw, _hasmanuallypitch);
                    _hasmanuallymove = false;
                    _hasmanuallyyaw = false;
                    _hasmanuallypitch = false;
                }
                _manual = false;
            }
        }
    }

    /// <summary>
    /// Static and therefore shared by every MainCamera object; _last_camera_mode holds the mode
    /// that LeavePurikuraMode returns to.
    /// </summary>
    private static CAMERA_MODE _camera_mode = CAMERA_MODE.NORMAL;
    private static CAMERA_MODE _last_camera_mode = CAMERA_MODE.NORMAL;
    public static CAMERA_MODE camera_mode
    {
        get { return _camera_mode; }
        set
        {
            _camera_mode = value;
        }
    }

    /// <summary>
    /// Goal offset of the look-at point from the host: x shifts it sideways relative to the camera
    /// line, y raises it, and z is not used for aiming. During transitions LateTick eases
    /// _CurrentCameraTargetOffset toward it.
    /// </summary>
    private static Vector3 _camera_target_offset = new Vector3(0, 1.45f, 0);
    public static Vector3 camera_target_offset
    {
        get { return _camera_target_offset; }
        set { _camera_target_offset = value; }
    }
    public static GameObject host
    {
        get { return ECGame.Instance.MainCamera.Host; }
        set { ECGame.Instance.MainCamera.Host = value; }
    }

    /// <summary>
    /// Scales the AUTOMOVE swing, which turns this value times dt times 50 degrees per frame.
    /// </summary>
    public float _automovespeedratio;

    /// <summary>
    /// Horizontal distance and height of the behind-the-host pose that RESET and AUTOMOVE aim for.
    /// </summary>
    public float _defaultXZdistance = 7.33f;
    public float _defaultYdistance = 3.19f;
    /// <summary>
    /// Horizontal distance and height of the front pose used by PHOTO and PORTRAIT.
    /// </summary>
    public float _portraitXZdistance = 1.8f;
    public float _portraitYdistance = 0.1f;
    /// <summary>
    /// Offset of the rig from the host position; the starting value is 7.33 on x, 3.19 on z and 0
    /// on y. It is resynced to the rig's real offset whenever LateTick finds no obstruction, and
    /// elsewhere the host position is recovered as rig position minus this offset.
    /// </summary>
    private Vector3 _targetOffset = new Vector3(7.33f, 0, 3.19f);
    /// <summary>
    /// Length the rig should keep from the host when nothing blocks it. It is clamped to at least 1
    /// and rebuilt from _targetOffset each time the collision checks pass.
    /// </summary>
    private float _distance = 8;

    /// <summary>
    /// Record which kinds of manual adjustment happened, for the report sent when manual control
    /// ends.
    /// </summary>
    private bool _hasmanuallymove = false;
    private bool _hasmanuallxmove = false;
    private bool _hasmanuallyyaw = false;
    private bool _hasmanuallypitch = false;

    /// <summary>
    /// In PORTRAIT_VIEW, each "move" step also shifts the rig and the look-at goal vertically by
    /// -delta times this ratio; with 0.13, a zoom-out of 1 lowers both by 0.13.
    /// </summary>
    float _scaleModeRatio = 0.13f;
    /// <summary>
    /// Enables the extra Building and SmallBuilding raycast in LateTick's default branch, which
    /// pulls the rig in front of anything between it and the host.
    /// </summary>
    bool _autoAdjustToSeeHost = true;

    private float _host_height = 1.45f;
    private UIJoystick compJoystick;


    /// <summary>
    /// Look-at offset actually applied this frame. It is eased toward _camera_target_offset in
    /// transitional modes, written directly by TWEEN, and narrowed sideways when a building pulls
    /// the camera closer.
    /// </summary>
    private Vector3 _CurrentCameraTargetOffset = new Vector3(0.5f, 1.45f, 0);
    private const float _enter_portrait_view_time = 3f;

    /// <summary>
    /// Places the rig for this frame and aims it at the host, returning true on every path,
    /// including when the camera, host or rig is missing. The free camera, HOME and MERAK_MAP
    /// branches return before aiming; the rest fall through to the shared look-at and then resync
    /// _targetOffset and _distance from the rig.
    /// </summary>
    public bool LateTick(float dt)
    {
        if (null == CurCam)
        {
            return true;
        }


        // The rig is the camera's parent; with no parent there is nothing to move.
        Transform camt = CurCam.gameObject.transform;
        camt = camt.parent;
        if (null == Host || null == camt)
        {
            return true;
        }

        CAMERA_MODE mode = camera_mode;

        // Transitional modes ease the look-at offset at rate dt*3, so with dt 0.02 each frame
        // closes 6% of the remaining gap. modebreak, or any other mode, snaps it to the goal
        // instead.
        if (mode == CAMERA_MODE.RESET || mode == CAMERA_MODE.PHOTO || mode == CAMERA_MODE.PORTRAIT || mode == CAMERA_MODE.NEW_MOVE)
        {
            if (!_mode_break)
            {
                _CurrentCameraTargetOffset = Vector3.Lerp(_CurrentCameraTargetOffset, _camera_target_offset, dt * 3f);
            }
            else
            {
                _CurrentCameraTargetOffset = _camera_target_offset;
            }
        }
        else
        {
            _CurrentCameraTargetOffset = _camera_target_offset;
        }

        Vector3 pos = Host.transform.position;
        // Stays true only if no raycast this frame moved the rig. Only then is the rig's new
        // offset taken as the next _targetOffset, so a pull-in caused by an obstacle is not stored
        // as the preferred distance.
        bool bFirstJudgeHit = true;

        if (_freedom_cam)
        {
            // Casts from 0.2 below the host toward the rig. A terrain hit puts the rig 0.2 above
            // the hit point; otherwise, when _distance is more than 0.5 off the offset length, the
            // rig is put _distance away along the same line.
            Vector3 dp = camt.position;
            RaycastHit hit;
            Vector3 org = pos;
            org.y -= 0.2f;
            Vector3 dir = dp - pos;

            bool isHit = Physics.Raycast(org, dir, out hit, _distance, LayerMask.GetMask(new string[] { "Terrain" }));
            if (isHit)
            {
                bFirstJudgeHit = false;

                dp = hit.point;
                dp.y += 0.2f;
            }
            else if (Math.Abs(_distance - _targetOffset.magnitude) > 0.5)
            {
                dp = pos + dir.normalized * _distance;
            }
            camt.position = dp;

            // This branch does not rewrite _targetOffset from the rig, so the xmove and zmove pans
            // move the rig without changing the stored offset.
            if (bFirstJudgeHit)
            {
                _distance = _targetOffset.magnitude;
            }

            if (_distance < 1)
            {
                _distance = 1;
            }
            return true;
        }
        else if (mode == CAMERA_MODE.AUTOMOVE)
        {
            // Here AUTOMOVE only decides whether to start a swing. Once the countdown has run out,
            // a gap of 70 degrees or more between the host's facing and the rig's facing starts
            // one, and the swing branch below carries it out.
            if (!_autoMoveModeCameraMoving)
            {
                if (_autoMoveModeCD > 0)
                {
                    _autoMoveModeCD -= dt;
                }
                if (_autoMoveModeCD <= 0)
                {
                    if (Vector3.Angle(Host.transform.forward, camt.forward) >= 70f)
                    {
                        _autoMoveModeCameraMoving = true;
                    }
                }
            }
        }

        // The goal lies _defaultXZdistance behind the chosen direction at _defaultYdistance
        // height; with the defaults, a host facing +z gives (0, 3.19, -7.33). The mode ends once
        // the offset is within 0.1 of the goal.
        if (mode == CAMERA_MODE.RESET)
        {
            Vector3 dir = portrait_view_use_host_dir ? -Host.transform.forward : -portrait_view_start_dir;
            dir.y = 0;
            dir = dir.normalized;
            dir *= _defaultXZdistance;
            dir.y += _defaultYdistance;

            Vector3 dir2 = dir - _targetOffset;
            // On finishing, the look-at goal is replaced by the eased value, because NORMAL copies
            // the goal straight into the applied offset on the next frame and would otherwise make
            // the aim jump.
            if (_mode_break || dir2.magnitude < 0.1)
            {
                if (_mode_break)
                {
                    camt.position = pos + dir;
                }

                camera_mode = CAMERA_MODE.NORMAL;
                _camera_target_offset = _CurrentCameraTargetOffset;
                _mode_break = false;
            }
            else
            {
                // xz
                Vector3 dstVec = dir;
                // The horizontal part is spherically interpolated at rate dt*3, so the rig swings
                // around the host instead of crossing straight through it. The height is eased
                // separately below.
                dstVec.y = 0;
                Vector3 srcVec = _targetOffset;
                srcVec.y = 0;
                Vector3 t = Vector3.Slerp(srcVec, dstVec, dt * 3f);
                t.y = _targetOffset.y;
                camt.position = t + pos;

                // y
                Vector3 fromY = new Vector3(0, _targetOffset.y, 0);
                Vector3 toY = new Vector3(0, dir.y, 0);
                Vector3 tY = Vector3.Lerp(fromY, toY, dt * 3f);

                // Height is rewritten as host height plus the eased offset height, replacing the y
                // that the xz step left in place.
                Vector3 oldPos = camt.position;
                oldPos.y = pos.y + tY.y;
                camt.position = oldPos;
            }
        }
        else if (mode == CAMERA_MODE.PHOTO)
        {
            // The goal is in front of the host, turned by _PortraitYAngle, at portrait distance
            // and height. The finish test adds the look-at easing still pending to the rig's
            // remaining gap and ends the mode within 0.01.
            Vector3 dir = Host.transform.forward;
            dir.y = 0;
            dir = dir.normalized;
            dir = Quaternion.Euler(0, _PortraitYAngle, 0) * dir;
            dir *= _portraitXZdistance;
            dir.y += _portraitYdistance;
            Vector3 dir2 = dir + _camera_target_offset - _CurrentCameraTargetOffset - _targetOffset;
            if (_mode_break || dir2.magnitude < 0.01)
            {
                if (_mode_break)
                {
                    camt.position = pos + dir;
                }

                camera_mode = CAMERA_MODE.NORMAL;
                _camera_target_offset = _CurrentCameraTargetOffset;
                _mode_break = false;
            }
            else
            {
                // xz
                Vector3 dstVec = dir;
                dstVec.y = 0;
                Vector3 srcVec = _targetOffset;
                srcVec.y = 0;
                Vector3 t = Vector3.Slerp(srcVec, dstVec, dt * 3f);
                t.y = _targetOffset.y;
                camt.position = t + pos;

                // y
                Vector3 fromY = new Vector3(0, _targetOffset.y, 0);
                Vector3 toY = new Vector3(0, dir.y, 0);
                Vector3 tY = Vector3.Lerp(fromY, toY, dt * 3f);

                Vector3 oldPos = camt.position;
                oldPos.y = pos.y + tY.y;
                camt.position = oldPos;
            }
        }
        else if (mode == CAMERA_MODE.PORTRAIT)
        {
            // Like PHOTO, but it finishes into PORTRAIT_VIEW with a 0.05 tolerance. Without the
            // host direction, the goal stays on the line the camera viewed along when
            // portraitcamera was called, and _PortraitYAngle is not applied.
            Vector3 dir = portrait_view_use_host_dir ? Host.transform.forward : -portrait_view_start_dir;
            dir.y = 0;
            dir = dir.normalized;
            if (portrait_view_use_host_dir)
            {
                dir = Quaternion.Euler(0, _PortraitYAngle, 0) * dir;
            }
            dir *= _portraitXZdistance;
            dir.y += _portraitYdistance;

            Vector3 dir2 = dir + _camera_target_offset - _CurrentCameraTargetOffset - _targetOffset;
            if (_mode_break || dir2.magnitude < 0.05)
            {
                if (_mode_break)
                {
                    camt.position = pos + dir;
                }

                camera_mode = CAMERA_MODE.PORTRAIT_VIEW;
                _mode_break = false;
                _camera_target_offset = _CurrentCameraTargetOffset;
            }
            else
            {
                // xz
                Vector3 dstVec = dir;
                dstVec.y = 0;
                Vector3 srcVec = _targetOffset;
                srcVec.y = 0;
                Vector3 t = Vector3.Slerp(srcVec, dstVec, dt * 3f);
                t.y = _targetOffset.y;
                camt.position = t + pos;

                // y
                Vector3 fromY = new Vector3(0, _targetOffset.y, 0);
                Vector3 toY = new Vector3(0, dir.y, 0);
                Vector3 tY = Vector3.Lerp(fromY, toY, dt * 3f);

                Vector3 oldPos = camt.position;
                oldPos.y = pos.y + tY.y;
                camt.position = oldPos;
            }
        }
        else if (mode == CAMERA_MODE.TWEEN)
        {
            // The blend factor runs from 0 to 1 and is computed before tweenTime advances, so the
            // first frame shows tween1 exactly; tweenTime 0.5 of a 1 second duration gives the
            // midpoint of every field. The mode never ends on its own and holds tween2 once the
            // factor reaches 1.
            if (tweenDuration <= 0)
            {
                tweenDuration = 1f;
            }

            float t = tweenTime / tweenDuration;
            t = Mathf.Clamp01(t);

            tweenTime += dt / Time.timeScale;

            float XZDistance = tween1.XZDistance * (1f - t) + tween2.XZDistance * t;
            float YDistance = tween1.YDistance * (1f - t) + tween2.YDistance * t;
            float fov = tween1.fov * (1f - t) + tween2.fov * t;
            float YAngle = tween1.YAngle * (1f - t) + tween2.YAngle * t;
            float offsetX = tween1.offsetX * (1f - t) + tween2.offsetX * t;
            // The sideways offset is negated before it becomes the look-at x.
            offsetX = -offsetX;
            float offsetY = tween1.offsetY * (1f - t) + tween2.offsetY * t;

            Vector3 dir = Host.transform.forward;
            dir.y = 0;
            dir = dir.normalized;
            // The pose is built from the host's horizontal facing turned by YAngle. The rig is
            // then placed directly, with no easing or collision check, and the field of view is
            // written to the camera.
            dir = Quaternion.Euler(0, YAngle, 0) * dir;
            dir *= XZDistance;
            dir.y += YDistance;

            _CurrentCameraTargetOffset.x = offsetX;
            _CurrentCameraTargetOffset.y = offsetY;
            _CurrentCameraTargetOffset.z = 0;

            camt.position = pos + dir;
            CurCam.fieldOfView = fov;
        }
        else if (mode == CAMERA_MODE.NEW_MOVE)
        {
            // Moves the rig along its offset line by (goal distance minus current length) times dt
            // times speed, so it closes in on the goal ever more slowly; goal 10, length 6, speed
            // 2 and dt 0.05 give a step of 0.4.
            float speed = (_cameraToTargetDist - _targetOffset.magnitude) * dt * _cameraMoveSpeed;
            Vector3 dir = _targetOffset + (_targetOffset.normalized * speed);
            Vector3 dirPos = pos + dir;

            RaycastHit hit;
            Vector3 org = pos;
            org.y -= 0.2f;
            // Terrain along the offset, cast from 0.2 below the host, cancels the step and drops
            // straight to NORMAL, keeping the look-at goal that movecamera set.
            bool bHit = Physics.Raycast(org, _targetOffset, out hit, dir.magnitude, LayerMask.GetMask(new string[] { "Terrain" }));
            if (bHit)
            {
                camera_mode = CAMERA_MODE.NORMAL;
            }
            else
            {
                camt.position = dirPos;

                // The sideways look-at goal grows by the same ratio as the distance; a step of 0.4
                // on a length of 8 raises x by 5%.
                _camera_target_offset.x = _camera_target_offset.x + _camera_target_offset.x * (speed / _targetOffset.magnitude);

                // Finishes within 0.1 of the goal distance or on modebreak.
                if (_mode_break || Math.Abs(dir.magnitude - _cameraToTargetDist) < 0.1)
                {
                    _mode_break = false;
                    camera_mode = CAMERA_MODE.NORMAL;
                    _camera_target_offset = _CurrentCameraTargetOffset;
                }
            }
        }
        else if (mode == CAMERA_MODE.AUTOMOVE && _autoMoveModeCameraMoving)
        {
            // The swing turns the rig around the host toward the behind-the-host pose and stops
            // once the offset is within 0.1 of it.
            Vector3 dir = -Host.transform.forward;
            dir.y = 0;
            dir = dir.normalized;
            dir *= _defaultXZdistance;
            dir.y += _defaultYdistance;


            if ((dir - _targetOffset).magnitude < 0.1)
            {
                _autoMoveModeCameraMoving = false;
            }
            else
            {
                Vector3 dstVec = dir;
                dstVec.y = 0;
                Vector3 srcVec = _targetOffset;
                srcVec.y = 0;
                float angle = Vector3.Angle(srcVec, dstVec);

                float speed = _automovespeedratio;

                Vector3 cross = Vector3.Cross(_targetOffset, dir);
                // The rig is first put back at exactly host plus _targetOffset, so the rotation
                // starts from the stored offset.
                camt.position = pos + _targetOffset;
                // The sign of the cross product's y picks the turn direction; ratio 1 and dt 0.02
                // give 1 degree. Steps smaller than 0.2 become 0.3 or -0.2, and a step larger than
                // the remaining angle is cut to that angle so it does not overshoot.
                float deltAngle = speed * dt * (cross.y > 0 ? 50 : -50);
                if (Math.Abs(deltAngle) < 0.2f)
                {
                    deltAngle = deltAngle > 0 ? 0.3f : -0.2f;
                }

                if (angle < Math.Abs(deltAngle))
                {
                    deltAngle = deltAngle > 0 ? angle : -angle;
                }
                camt.RotateAround(pos, Vector3.up, deltAngle);

                // y
                Vector3 fromY = new Vector3(0, _targetOffset.y, 0);
                Vector3 toY = new Vector3(0, dir.y, 0);
                // Height eases more slowly here, at rate dt*0.5.
                Vector3 tY = Vector3.Lerp(fromY, toY, dt * 0.5f);

                Vector3 oldPos = camt.position;
                oldPos.y = pos.y + tY.y;
                camt.position = oldPos;
            }
        }
        else if (mode == CAMERA_MODE.HOME)
        {
            // HOME does not follow the host. The pivot is the rig position minus _targetOffset, so
            // slides from ManualAdjustCamera carry the view across the map; only the terrain check
            // runs, and the branch returns without aiming.
            Vector3 distance = camt.position;
            Vector3 org = camt.position - _targetOffset;

            RaycastHit hit;
            Vector3 org0 = org;
            org0.y -= 0.2f;
            Vector3 dir = distance - org;
            bool isHit = Physics.Raycast(org0, dir, out hit, _distance, LayerMask.GetMask(new string[] { "Terrain" }));
            if (isHit)
            {
                bFirstJudgeHit = false;

                distance = hit.point;
                distance.y += 0.2f;
            }
            else if (Math.Abs(_distance - _targetOffset.magnitude) > 0.5)
            {
                distance = org + dir.normalized * _distance;
            }
            camt.position = distance;
            if (bFirstJudgeHit)
            {
                _distance = _targetOffset.magnitude;
            }

            if (_distance < 1)
            {
                _distance = 1;
            }
            return true;
        }
        else if (mode == CAMERA_MODE.MERAK_MAP)
        {
            // While following the player, the rig goes to host plus _targetOffset, clamped to the
            // merak bounds, and looks back along the offset, so the view angle never changes even
            // when clamped. Any merak pan or SetCameraPos_Merak clears the flag, after which the
            // rig is left where it is.
            if (merak_focus_player)
            {
                Vector3 dst = pos + _targetOffset;
                if (dst.x < merak_xmin)
                {
                    dst.x = merak_xmin;
                }
                if (dst.x > merak_xmax)
                {
                    dst.x = merak_xmax;
                }
                if (dst.z < merak_zmin)
                {
                    dst.z = merak_zmin;
                }
                if (dst.z > merak_zmax)
                {
                    dst.z = merak_zmax;
                }
                camt.position = dst;

                Vector3 desire = camt.position - _targetOffset;
                camt.LookAt(desire);
                _distance = _targetOffset.magnitude;
            }
            else
            {
            }
            return true;
        }
        else if (mode != CAMERA_MODE.PORTRAIT_VIEW && mode != CAMERA_MODE.PURIKURA)
        {
            Vector3 distance = pos + _targetOffset;

            RaycastHit hit;
            Vector3 org = pos;
            org.y -= 0.2f;
            Vector3 dir = distance - pos;
            // Terrain between the host and the wanted spot pulls the rig to 0.2 above the hit.
            // Otherwise, when _distance is more than 0.5 off the offset length, the rig is put
            // _distance back along the camera's facing.
            bool isHit = Physics.Raycast(org, dir, out hit, _distance, LayerMask.GetMask(new string[] { "Terrain" }));
            if (isHit)
            {
                bFirstJudgeHit = false;

                distance = hit.point;
                distance.y += 0.2f;
            }
            else if (Math.Abs(_distance - _targetOffset.magnitude) > 0.5)
            {
                distance = pos - camt.forward * _distance;
            }

            // A building or small building between the host and the rig pulls the rig to the hit
            // point. It also narrows the applied sideways look-at offset in proportion, so a pull
            // from 8 to 4 halves it.
            if (_autoAdjustToSeeHost)
            {
                float len = (distance - pos).magnitude;
                isHit = Physics.Raycast(pos, distance - pos, out hit, len, LayerMask.GetMask(new string[] { "Building" }) + LayerMask.GetMask(new string[] { "SmallBuilding" }));
                if (isHit)
                {
                    distance = hit.point;
                    bFirstJudgeHit = false;

                    float newLen = (distance - pos).magnitude;
                    _CurrentCameraTargetOffset.x = _camera_target_offset.x * (newLen / _targetOffset.magnitude);
                }
            }


            camt.position = distance;
        }

        // The aim point is the host shifted sideways by the offset x, along a horizontal axis
        // perpendicular to the camera-to-host line, and raised by the offset y.
        Vector3 lookat = Host.transform.position;

        Vector3 left = Vector3.Cross(camt.position - lookat, Vector3.up);
        left.Normalize();
        lookat = lookat + left * _CurrentCameraTargetOffset.x + Vector3.up * _CurrentCameraTargetOffset.y;

        camt.LookAt(lookat);

        // With no obstruction this frame, the rig's real offset becomes the stored one, which is
        // how zoom, yaw and pitch changes carry over to later frames.
        if (bFirstJudgeHit)
        {
            _targetOffset = camt.position - pos;
            _distance = _targetOffset.magnitude;
        }

        if (_distance < 1)
        {
            _distance = 1;
        }

        _hostlastdir = Host.transform.forward;

        return true;
    }

    /// <summary>
    /// When wLua.L is non-null, calls the Lua global OnMainCameraEndOp with the move, yaw and pitch
    /// flags and expects no results.
    /// </summary>
    void OnEndManualOp(bool bMove, bool bYaw, bool bPitch)
    {
        if (wLua.L != null)
        {
            LuaDLL.lua_getglobal(wLua.L.L, "OnMainCameraEndOp");
            LuaDLL.lua_pushboolean(wLua.L.L, bMove);
            LuaDLL.lua_pushboolean(wLua.L.L, bYaw);
            LuaDLL.lua_pushboolean(wLua.L.L, bPitch);
            wLua.L.PCall(3, 0);
        }
    }

    /// <summary>
    /// Asks the Lua global OnCameraZoom whether a zoom to the given length may go ahead, passing
    /// true for zooming in (negative delta). The Lua result, read as a boolean, is the answer; when
    /// wLua.L is null or PCall returns false, the zoom is allowed.
    /// </summary>
    bool OnZoom(bool zoomin, float distance)
    {
        if (wLua.L != null)
        {
            LuaDLL.lua_getglobal(wLua.L.L, "OnCameraZoom");
            LuaDLL.lua_pushboolean(wLua.L.L, zoomin);
            LuaDLL.lua_pushnumber(wLua.L.L, distance);
            if (wLua.L.PCall(2, 1))
            {
                return LuaDLL.lua_toboolean(wLua.L.L, -1);
            }
        }
        return true;
    }

    /// <summary>
    /// Turns held joystick input past a 0.4 dead zone into adjustments: free-camera mode pans with
    /// xmove and zmove, and HOME uses yaw and pitch, which HOME treats as slides. The step grows
    /// with movePercent; a push right with movePercent 1 gives an xmove of -0.06.
    /// </summary>
    public void Tick()
    {
        if (null == CurCam)
        {
            return;
        }
        Transform camt = CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == Host || null == camt)
        {
            return;
        }

        if (_freedom_cam)
        {
            // A missing joystick ends the whole call, so HOME input is skipped as well.
            if (joystick == null)
            {
                return;
            }

            Vector3 dir = joystick.JoyStickValue;
            float per = joystick.movePercent;
            float x = dir.x;
            float y = dir.y;

            if (Mathf.Abs(x) > 0.4f)
            {
                float flag = x >= 0 ? -1 : 1;
                ECGame.Instance.MainCamera.ManualAdjustCamera("xmove", (0.1f * flag * 0.3f) * (1 + per));
            }
            if (Mathf.Abs(y) > 0.4f)
            {
                float flag = y >= 0 ? 1 : -1;
                ECGame.Instance.MainCamera.ManualAdjustCamera("zmove", (0.1f * flag * 0.3f) * (1 + per));
            }
        }

        if (camera_mode == CAMERA_MODE.HOME)
        {
            if (joystick == null)
            {
                return;
            }

            Vector3 dir = joystick.JoyStickValue;
            float per = joystick.movePercent;
            float x = dir.x;
            float y = dir.y;

            if (Mathf.Abs(x) > 0.4f)
            {
                float flag = x >= 0 ? -1 : 1;
                // Pushing right with movePercent 0 gives a yaw of 0.1, which HOME turns into a
                // 0.0125 slide to the rig's right.
                ECGame.Instance.MainCamera.ManualAdjustCamera("yaw", (0.2f * -flag * 0.5f) * (1 + per));
            }
            if (Mathf.Abs(y) > 0.4f)
            {
                float flag = y >= 0 ? 1 : -1;
                ECGame.Instance.MainCamera.ManualAdjustCamera("pitch", (0.2f * -flag * 0.5f) * (1 + per));
            }
        }
    }


    /// <summary>
    /// Applies one named adjustment to the rig (move, xmove, ymove, zmove, merak_xmove,
    /// merak_zmove, yaw or pitch), keeping _targetOffset in step for the adjustments that change
    /// distance or angle. Transitional modes, TWEEN, PURIKURA and untouchable PORTRAIT_VIEW reject
    /// every call, and free-camera mode rejects move and ymove. Calls that are not rejected end by
    /// marking manual control active.
    /// </summary>
    public void ManualAdjustCamera(string type, float delta)
    {
        if (null == CurCam)
        {
            return;
        }

        CAMERA_MODE mode = camera_mode;

        if (mode == CAMERA_MODE.PORTRAIT || mode == CAMERA_MODE.RESET || mode == CAMERA_MODE.PHOTO || mode == CAMERA_MODE.NEW_MOVE)
        {
            return;
        }
        if (mode == CAMERA_MODE.PORTRAIT_VIEW && !can_touch_in_portrait_view)
        {
            return;
        }
        if (mode == CAMERA_MODE.PURIKURA)
        {
            return;
        }
        if (mode == CAMERA_MODE.TWEEN)
        {
            return;
        }

        if (_freedom_cam)
        {
            if (type == "move" || type == "ymove")
            {
                return;
            }
        }

        Transform camt = CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == Host || null == camt)
        {
            return;
        }

        // The host position is derived from the rig and the stored offset rather than read from
        // the host, so HOME's slid pivot is respected.
        Vector3 hostPos = camt.position - _targetOffset;

        // Moves the rig along its offset line by delta, four times as far in HOME, and a positive
        // delta zooms out. Outside HOME, Lua may veto the step before the limits are checked; a
        // length of 8 with delta 0.5 gives 8.5, which passes.
        if (type == "move")
        {
            _hasmanuallymove = true;
            Vector3 newOffset = _targetOffset;
            newOffset = newOffset + newOffset.normalized * delta;
            if (mode == CAMERA_MODE.HOME)
            {
                newOffset = _targetOffset + _targetOffset.normalized * delta * 4;
            }

            float dist = newOffset.magnitude;
            if (mode != CAMERA_MODE.HOME)
            {
                bool zoomok = OnZoom(delta < 0, dist);
                if (!zoomok)
                {
                    return;
                }

                if ((delta > 0 && dist >= _maxcameradistance)
                      || (delta < 0 && dist < _mincameradistance)
                      )
                {
                    return;
                }
            }
            else
            {
                if ((delta > 0 && dist >= _maxhomedistance)
                    || (delta < 0 && dist < _minhomedistance)
                    )
                {
                    return;
                }
            }

            camt.position = hostPos + newOffset;

            // The sideways look-at goal scales with the zoom; delta 0.5 on a length of 8 raises x
            // by 6.25%.
            _camera_target_offset.x = _camera_target_offset.x + _camera_target_offset.x * (delta / _targetOffset.magnitude);

            if (mode == CAMERA_MODE.PORTRAIT_VIEW)
            {
                //上下移动
                Vector3 anotherM = new Vector3(0, 1f, 0) * delta * -ScaleModeRatio;
                _camera_target_offset += anotherM;
                camt.position += anotherM;
            }

            // The stored offset is read from the rig after the optional vertical shift, so the
            // shift carries over.
            _targetOffset = camt.position - hostPos;
        }


        else if (type == "xmove")   //新加的旋转模式的镜头向X方向移动（往屏幕左边是）。
        {
            _hasmanuallxmove = true;

            //位移量
            cur_xmove_distance += delta;
            // A step is applied only while the running total stays strictly inside the limit. The
            // step that would cross it is dropped and the total pinned at the limit, so a step
            // back the other way moves at once. _targetOffset is not changed.
            if (cur_xmove_distance > -xmove_maxdistance && cur_xmove_distance < xmove_maxdistance)
            {
                Vector3 right_dir = camt.right;
                right_dir.Normalize();
                // A positive delta moves the rig against its own right axis.
                Vector3 dest_pos = -right_dir * delta;
                camt.position += dest_pos;
            }
            else if (cur_xmove_distance > 0)
            {
                cur_xmove_distance = xmove_maxdistance;
            }
            else if (cur_xmove_distance < 0)
            {
                cur_xmove_distance = -xmove_maxdistance;
            }
        }
        else if (type == "ymove")
        {
            // Moves the rig along its facing, then restores the height it would have at the stored
            // offset; _targetOffset is not updated here.
            camt.Translate(Vector3.forward * delta);
            camt.position = new Vector3(camt.position.x, (hostPos + _targetOffset).y, camt.position.z);
        }
        else if (type == "zmove")   //新加的旋转模式的镜头向Z方向移动（往屏幕后面或者前面）。
        {
            _hasmanuallxmove = true;

            //位移量
            cur_zmove_distance += delta;
            if (cur_zmove_distance > -zmove_maxdistance && cur_zmove_distance < zmove_maxdistance)
            {
                // Moves along the rig's up axis, bounded the same way as xmove.
                Vector3 up_dir = camt.up;
                up_dir.Normalize();
                Vector3 dest_pos = up_dir * delta;
                camt.position += dest_pos;
            }
            else if (cur_zmove_distance > 0)
            {
                cur_zmove_distance = zmove_maxdistance;
            }
            else if (cur_zmove_distance < 0)
            {
                cur_zmove_distance = -zmove_maxdistance;
            }
        }
        else if (type == "merak_xmove")
        {
            // Map pans stop MERAK_MAP from following the player and slide the rig sideways, or
            // along its horizontal facing, with no bounds applied here.
            merak_focus_player = false;

            Vector3 right_dir = camt.right;
            right_dir.Normalize();
            Vector3 dest_pos = -right_dir * delta;
            camt.position += dest_pos;

        }
        else if (type == "merak_zmove")
        {

            merak_focus_player = false;

            Vector3 up_dir = camt.forward;
            up_dir.y = 0;
            up_dir.Normalize();
            Vector3 dest_pos = up_dir * delta;
            camt.position += dest_pos;

        }
        else if (type == "yaw")
        {
            // In HOME, yaw slides the rig sideways by delta/8. The slide is dropped if it would
            // leave the _mapSizeWidth by _mapSizeHeight rectangle centred on the origin; width 100
            // allows x from -50 to 50.
            if (mode == CAMERA_MODE.HOME)
            {
                Vector3 trueRight = new Vector3(camt.right.x, 0, camt.right.z);
                trueRight = trueRight.normalized;

                float dist = delta / 8f;
                Vector3 move1 = camt.position + trueRight * dist;
                if (move1.x >= -_mapSizeWidth / 2f && move1.x <= _mapSizeWidth / 2f
                    && move1.z >= -_mapSizeHeight / 2f && move1.z <= _mapSizeHeight / 2f
                    )
                {
                    camt.position = move1;
                }
            }
            else
            {
                // Outside HOME, yaw rotates the rig around the host by -delta degrees and delays
                // the next AUTOMOVE swing by 4 seconds.
                _autoMoveModeCameraMoving = false;
                _autoMoveModeCD = 4f;
                _hasmanuallyyaw = true;
                camt.RotateAround(hostPos, Vector3.up, -delta);
                _targetOffset = camt.position - hostPos;
            }
        }
        else if (type == "pitch")
        {
            if (mode == CAMERA_MODE.HOME)
            {
                // In HOME, pitch slides along the horizontal facing by delta/4, backwards for a
                // positive delta, within the same map rectangle.
                Vector3 forward = new Vector3(camt.forward.x, 0, camt.forward.z);
                forward = forward.normalized;

                float dist = delta / 4f;
                Vector3 move1 = camt.position + forward * -dist;
                if (move1.x >= -_mapSizeWidth / 2f && move1.x <= _mapSizeWidth / 2f
                    && move1.z >= -_mapSizeHeight / 2f && move1.z <= _mapSizeHeight / 2f
                    )
                {
                    camt.position = move1;
                }
            }
            else
            {
                _hasmanuallypitch = true;
                // Outside HOME, pitch rotates the rig around the host about its right axis. A
                // positive step whose path to 0.2 below the new spot crosses Water is undone.
                // Otherwise the angle from straight down is kept between 30 and 120 degrees; 25 is
                // corrected by rotating -5.
                Vector3 tempPos = camt.position;
                bool hasWaterHit = true;
                camt.RotateAround(hostPos, camt.right, -delta);
                RaycastHit hit;
                Vector3 newCamPos = camt.position;
                Vector3 dir = newCamPos + (new Vector3(0, -0.2f, 0)) - tempPos;
                if (delta > 0 && Physics.Raycast(tempPos, dir, out hit, dir.magnitude, LayerMask.GetMask(new string[] { "Water" })))
                {
                    hasWaterHit = false;
                }
                if (hasWaterHit)
                {
                    Vector3 at = camt.forward;
                    float p = Vector3.Angle(at, -Vector3.up);
                    if (p < 30)
                    {
                        camt.RotateAround(hostPos, camt.right, p - 30);
                    }
                    else if (p > 120)
                    {
                        camt.RotateAround(hostPos, camt.right, p - 120);
                    }

                    _targetOffset = camt.position - hostPos;
                }
                else
                {
                    camt.position = tempPos;
                }
            }
        }

        inManualCameraControl = true;
    }
    /// <summary>
    /// Static entry to ManualAdjustCamera on the shared instance.
    /// </summary>
    public static void ManualAdjustCamera2(string type, float delta)
    {
        MainCamera cam = ECGame.Instance.MainCamera;
        cam.ManualAdjustCamera(type, delta);
    }

    /// <summary>
    /// Places the rig from distance, yaw and pitch in radians. The vector (distance cos yaw cos
    /// pitch, distance sin pitch, distance sin yaw cos pitch) points from the rig to the host, so
    /// the offset is its negative; yaw 0, pitch 0 and distance 8 put the rig 8 units along -x.
    /// </summary>
    public static void SetCameraParam(float distance, float yaw, float pitch)
    {
        MainCamera cam = ECGame.Instance.MainCamera;

        if (null == cam.CurCam)
        {
            return;
        }

        Transform camt = cam.CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == cam.Host || null == camt)
        {
            return;
        }

        Vector3 hostPos = cam.Host.transform.position;

        float x = (float)(distance * Math.Cos(yaw) * Math.Cos(pitch));
        float z = (float)(distance * Math.Sin(yaw) * Math.Cos(pitch));
        float y = (float)(distance * Math.Sin(pitch));

        Vector3 oldDir = new Vector3(x, y, z);

        cam._distance = distance;
        cam._targetOffset = -oldDir;
        camt.position = hostPos + cam._targetOffset;
    }

    private float _mapSizeWidth;
    private float _mapSizeHeight;
    public float merak_xmin = 0;
    public float merak_zmin = 0;
    public float merak_xmax = 0;
    public float merak_zmax = 0;
    public bool merak_focus_player = true;

    /// <summary>
    /// The same placement as SetCameraParam, plus the x and z bounds that MERAK_MAP clamps the rig
    /// to.
    /// </summary>
    public static void SetCameraParam_Merak(float distance, float yaw, float pitch, float xmin, float xmax, float zmin, float zmax)
    {
        MainCamera cam = ECGame.Instance.MainCamera;

        if (null == cam.CurCam)
        {
            return;
        }

        Transform camt = cam.CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == cam.Host || null == camt)
        {
            return;
        }

        Vector3 hostPos = cam.Host.transform.position;

        float x = (float)(distance * Math.Cos(yaw) * Math.Cos(pitch));
        float z = (float)(distance * Math.Sin(yaw) * Math.Cos(pitch));
        float y = (float)(distance * Math.Sin(pitch));

        Vector3 oldDir = new Vector3(x, y, z);

        cam._distance = distance;
        cam._targetOffset = -oldDir;
        camt.position = hostPos + cam._targetOffset;

        cam.merak_xmin = xmin;
        cam.merak_xmax = xmax;
        cam.merak_zmin = zmin;
        cam.merak_zmax = zmax;
    }

    /// <summary>
    /// Puts the rig at a world position and stops MERAK_MAP following; unlike the other setters it
    /// needs no host.
    /// </summary>
    public static void SetCameraPos_Merak(float _x, float _y, float _z)
    {
        MainCamera cam = ECGame.Instance.MainCamera;

        if (null == cam.CurCam)
        {
            return;
        }

        Transform camt = cam.CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == camt)
        {
            return;
        }

        cam.merak_focus_player = false;
        camt.position = new Vector3(_x, _y, _z);
    }

    /// <summary>
    /// Puts the rig at _x along the cross of the host's forward and up, _y straight up and _z along
    /// the forward. _targetOffset is not changed, so modes that place the rig from it will move it
    /// again.
    /// </summary>
    public static void SetCameraPos(float _x, float _y, float _z)
    {
        MainCamera cam = ECGame.Instance.MainCamera;

        if (null == cam.CurCam)
        {
            return;
        }

        Transform camt = cam.CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == cam.Host || null == camt)
        {
            return;
        }

        Vector3 hostPos = cam.Host.transform.position;

        Vector3 forward = cam.Host.transform.forward;
        Vector3 left = Vector3.Cross(forward, Vector3.up);
        left.Normalize();
        camt.position = hostPos + left * _x + Vector3.up * _y + forward.normalized * _z;
    }

    /// <summary>
    /// Reverses SetCameraParam on the stored offset: distance is its length, yaw is atan2 of z and
    /// x, and pitch is asin of the height over the distance, all in radians.
    /// </summary>
    public static void GetCameraParam(out float distance, out float yaw, out float pitch)
    {
        MainCamera cam = ECGame.Instance.MainCamera;
        Vector3 dir = -cam._targetOffset;

        distance = dir.magnitude;
        yaw = (float)Math.Atan2(dir.z, dir.x);
        pitch = (float)Math.Asin(dir.y / distance);
    }
    /// <summary>
    /// The rotating counterpart to HOME's slides, acting only in HOME. Yaw turns the rig about the
    /// vertical through the pivot, and pitch tilts it with the same 30 to 120 degree clamp; both
    /// rewrite _targetOffset.
    /// </summary>
    public static void ManualHomeCamera(string type, float delta)
    {
        MainCamera cam = ECGame.Instance.MainCamera;

        if (null == cam.CurCam)
        {
            return;
        }

        Transform camt = cam.CurCam.gameObject.transform;
        camt = camt.parent;

        if (null == cam.Host || null == camt)
        {
            return;
        }

        Vector3 hostPos = camt.position - cam._targetOffset;

        CAMERA_MODE mode = camera_mode;
        if (mode == CAMERA_MODE.HOME)
        {
            if (type == "yaw")
            {
                cam._hasmanuallyyaw = true;
                camt.RotateAround(hostPos, Vector3.up, -delta);
                cam._targetOffset = camt.position - hostPos;
            }
            else if (type == "pitch")
            {
                cam._hasmanuallypitch = true;
                camt.RotateAround(hostPos, camt.right, -delta);
                Vector3 at = camt.forward;
                float p = Vector3.Angle(at, -Vector3.up);
                if (p < 30)
                {
                    camt.RotateAround(hostPos, camt.right, p - 30);
                }
                else if (p > 120)
                {
                    camt.RotateAround(hostPos, camt.right, p - 120);
                }

                cam._targetOffset = camt.position - hostPos;
            }
            cam.inManualCameraControl = true;
        }
    }


    /// <summary>
    /// Captures the camera's current forward, which RESET uses when portrait_view_use_host_dir is
    /// false, then starts the transition.
    /// </summary>
    public static void resetcamera()
    {
        MainCamera cam = ECGame.Instance.MainCamera;
        cam.portrait_view_start_dir = cam.CurCam.transform.forward;
        camera_mode = CAMERA_MODE.RESET;
    }


    public static void normalcamera()
    {
        camera_mode = CAMERA_MODE.NORMAL;
    }

    public static void merak_map_camera()
    {
        camera_mode = CAMERA_MODE.MERAK_MAP;
        ECGame.Instance.MainCamera.merak_focus_player = true;
    }



    public static void portraitcamera()
    {
        MainCamera cam = ECGame.Instance.MainCamera;
        cam.portrait_view_start_dir = cam.CurCam.transform.forward;
        camera_mode = CAMERA_MODE.PORTRAIT;
    }

    /// <summary>
    /// Restarts the blend from tween1, so the tween fields are meant to be set before this call.
    /// </summary>
    public static void TweenCamera()
    {
        camera_mode = CAMERA_MODE.TWEEN;
        ECGame.Instance.MainCamera.tweenTime = 0;
    }

    public static void photocamera()
    {
        camera_mode = CAMERA_MODE.PHOTO;
    }

    public static void homecamera()
    {
        camera_mode = CAMERA_MODE.HOME;
    }

    /// <summary>
    /// Starts NEW_MOVE toward distance dist at rate speed, cancels a pending modebreak, and sets
    /// the look-at goal height, which LateTick eases toward during the move.
    /// </summary>
    public static void movecamera(float dist, float speed, float offsetY)
    {
        _mode_break = false;
        camera_mode = CAMERA_MODE.NEW_MOVE;
        ECGame.Instance.MainCamera._cameraToTargetDist = dist;
        ECGame.Instance.MainCamera._cameraMoveSpeed = speed;

        Vector3 newOffset = MainCamera.camera_target_offset;
        MainCamera.camera_target_offset = new Vector3(newOffset.x, offsetY, newOffset.z);
    }

    /// <summary>
    /// Sets the rectangle that HOME slides are confined to; while both sizes are 0, only positions
    /// with x and z of 0 fit.
    /// </summary>
    public static void MapSize(float width, float height)
    {
        ECGame.Instance.MainCamera._mapSizeWidth = width;
        ECGame.Instance.MainCamera._mapSizeHeight = height;
    }

    /// <summary>
    /// Makes the current transitional mode finish on the next LateTick, jumping to its goal in the
    /// branches that place it directly.
    /// </summary>
    public static void modebreak()
    {
        _mode_break = true;
        return;
    }
    /// <summary>
    /// Remembers the mode to return to. Calling it again while in PURIKURA stores PURIKURA itself,
    /// so leaving would stay in PURIKURA.
    /// </summary>
    public static bool EnterPurikuraMode()
    {
        _last_camera_mode = camera_mode;
        camera_mode = CAMERA_MODE.PURIKURA;

        return true;
    }

    public static bool LeavePurikuraMode()
    {
        // Restores the remembered mode only if PURIKURA is still active, and returns whether it
        // did.
        if (camera_mode == CAMERA_MODE.PURIKURA)
        {
            camera_mode = _last_camera_mode;
            return true;
        }

        return false;
    }

    public static bool EnterFreeCamMode()
    {
        // Refused in PHOTO and PURIKURA; otherwise turns free camera on and zeroes the pan totals
        // so the xmove and zmove limits start fresh.
        if (camera_mode == CAMERA_MODE.PHOTO || camera_mode == CAMERA_MODE.PURIKURA)
        {
            return false;
        }

        freedom_cam = true;
        cur_xmove_distance = 0;
        cur_zmove_distance = 0;
        return true;
    }

    public static void LeaveFreeCamMode()
    {
        freedom_cam = false;
        cur_xmove_distance = 0;
        cur_zmove_distance = 0;
    }


    //设置Fov
    public static void setfov(float fov)
    {
        // Does nothing without a camera; getfov returns 30 in that case.
        if (s_controledCamera)
        {
            s_controledCamera.fieldOfView = fov;
        }
    }

    public static float getfov()
    {
        if (s_controledCamera)
        {
            return s_controledCamera.fieldOfView;
        }
        return 30;
    }
}
