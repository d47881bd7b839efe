// Stand-in for UnityEngine.Camera: its settings are kept and its point and ray conversions follow a
// plain perspective (or orthographic) projection of the camera's transform; nothing is rendered.
using System;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
    }

    public enum DepthTextureMode
    {
    }

    public enum RenderingPath
    {
    }

    public enum TransparencySortMode
    {
    }

    public partial class Camera : Behaviour
    {
        float? m_Aspect;
        Rect? m_PixelRect;
        Matrix4x4? m_Projection;
        Matrix4x4? m_WorldToCamera;

        public static Camera[] allCameras { get { return RenderScene.Enabled<Camera>().ToArray(); } }

        // The camera tagged as the main one. Tags are not kept here yet: the first enabled camera.
        public static Camera main
        {
            get
            {
                Camera[] cameras = allCameras;
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }

        // Set only while a camera renders: never here.
        public static Camera current { get { return null; } }

        public float fieldOfView { get; set; } = 60f;

        public float nearClipPlane { get; set; } = 0.3f;

        public float farClipPlane { get; set; } = 1000f;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public float depth { get; set; }

        public int cullingMask { get; set; } = -1;

        public int eventMask { get; set; } = -1;

        public Color backgroundColor { get; set; }

        public CameraClearFlags clearFlags { get; set; }

        public DepthTextureMode depthTextureMode { get; set; }

        public RenderingPath renderingPath { get; set; }

        public RenderingPath actualRenderingPath { get { return renderingPath; } }

        public TransparencySortMode transparencySortMode { get; set; }

        public RenderTexture targetTexture { get; set; }

        public bool hdr { get; set; }

        public bool useOcclusionCulling { get; set; }

        public float[] layerCullDistances { get; set; } = new float[32];

        public bool layerCullSpherical { get; set; }

        public bool stereoEnabled { get { return false; } }

        public float stereoSeparation { get; set; }

        public float stereoConvergence { get; set; }

        public Vector3 velocity { get; private set; }

        // The viewport in 0..1 of the screen.
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        // The viewport in pixels: the screen's part that rect gives, unless set.
        public Rect pixelRect
        {
            get { return m_PixelRect ?? new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
            set { m_PixelRect = value; }
        }

        public int pixelWidth { get { return (int)pixelRect.width; } }

        public int pixelHeight { get { return (int)pixelRect.height; } }

        public float aspect
        {
            get { return m_Aspect ?? (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); }
            set { m_Aspect = value; }
        }

        public void ResetAspect()
        {
            m_Aspect = null;
        }

        // Camera space looks down -z, as the projection expects. It follows the camera's position
        // and rotation, not its scale (a UI camera sits under a UI root scaled to the screen).
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                return m_WorldToCamera ?? Matrix4x4.Scaling(new Vector3(1f, 1f, -1f)) *
                    Matrix4x4.Rotation(Quaternion.Inverse(transform.rotation)) * Matrix4x4.Translation(-transform.position);
            }
            set { m_WorldToCamera = value; }
        }

        public void ResetWorldToCameraMatrix()
        {
            m_WorldToCamera = null;
        }

        public Matrix4x4 cameraToWorldMatrix { get { return Inverse(worldToCameraMatrix); } }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_Projection.HasValue)
                    return m_Projection.Value;
                float n = nearClipPlane, f = farClipPlane;
                var m = new Matrix4x4();
                if (orthographic)
                {
                    m.m00 = 1f / (orthographicSize * aspect);
                    m.m11 = 1f / orthographicSize;
                    m.m22 = -2f / (f - n);
                    m.m23 = -(f + n) / (f - n);
                    m.m33 = 1f;
                }
                else
                {
                    float cot = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
                    m.m00 = cot / aspect;
                    m.m11 = cot;
                    m.m22 = -(f + n) / (f - n);
                    m.m23 = -2f * f * n / (f - n);
                    m.m32 = -1f;
                }
                return m;
            }
            set { m_Projection = value; }
        }

        public void ResetProjectionMatrix()
        {
            m_Projection = null;
        }

        // The projection with its near plane moved onto a clip plane given in camera space.
        public Matrix4x4 CalculateObliqueMatrix(Vector4 clipPlane)
        {
            Matrix4x4 m = projectionMatrix;
            Vector4 q = Transform(Inverse(m), new Vector4(Math.Sign(clipPlane.x), Math.Sign(clipPlane.y), 1f, 1f));
            float dot = clipPlane.x * q.x + clipPlane.y * q.y + clipPlane.z * q.z + clipPlane.w * q.w;
            float s = 2f / dot;
            m.m20 = clipPlane.x * s - m.m30;
            m.m21 = clipPlane.y * s - m.m31;
            m.m22 = clipPlane.z * s - m.m32;
            m.m23 = clipPlane.w * s - m.m33;
            return m;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = worldToCameraMatrix.MultiplyPoint(position);
            Vector4 clip = Transform(projectionMatrix, new Vector4(c.x, c.y, c.z, 1f));
            return new Vector3((clip.x / clip.w + 1f) * 0.5f, (clip.y / clip.w + 1f) * 0.5f, -c.z);
        }

        // The point at distance position.z in front of the camera.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Matrix4x4 unproject = Inverse(projectionMatrix);
            float x = position.x * 2f - 1f, y = position.y * 2f - 1f;
            Vector3 near = Unproject(unproject, x, y, -1f), far = Unproject(unproject, x, y, 1f);
            float t = (-position.z - near.z) / (far.z - near.z);
            return cameraToWorldMatrix.MultiplyPoint(near + (far - near) * t);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            return new Vector3(pixelRect.x + position.x * pixelRect.width, pixelRect.y + position.y * pixelRect.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3((position.x - pixelRect.x) / pixelRect.width, (position.y - pixelRect.y) / pixelRect.height, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        // From the near plane through the point, away from the camera.
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(near, far - near);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane;
            farClipPlane = other.farClipPlane;
            orthographic = other.orthographic;
            orthographicSize = other.orthographicSize;
            depth = other.depth;
            cullingMask = other.cullingMask;
            eventMask = other.eventMask;
            backgroundColor = other.backgroundColor;
            clearFlags = other.clearFlags;
            depthTextureMode = other.depthTextureMode;
            renderingPath = other.renderingPath;
            transparencySortMode = other.transparencySortMode;
            targetTexture = other.targetTexture;
            hdr = other.hdr;
            useOcclusionCulling = other.useOcclusionCulling;
            layerCullDistances = (float[])other.layerCullDistances.Clone();
            layerCullSpherical = other.layerCullSpherical;
            rect = other.rect;
            pixelRect = other.pixelRect;
            m_Aspect = other.m_Aspect;
            m_Projection = other.m_Projection;
            m_WorldToCamera = other.m_WorldToCamera;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        // Rendering: nothing is drawn.
        public void Render()
        {
        }

        public bool RenderToCubemap(Cubemap cubemap, int faceMask)
        {
            return false;
        }

        public void ResetReplacementShader()
        {
        }

        static Vector4 Transform(Matrix4x4 m, Vector4 v)
        {
            return new Vector4(
                m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * v.w,
                m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * v.w,
                m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * v.w,
                m.m30 * v.x + m.m31 * v.y + m.m32 * v.z + m.m33 * v.w);
        }

        static Vector3 Unproject(Matrix4x4 inverseProjection, float x, float y, float z)
        {
            Vector4 p = Transform(inverseProjection, new Vector4(x, y, z, 1f));
            return new Vector3(p.x / p.w, p.y / p.w, p.z / p.w);
        }

        // Gauss-Jordan elimination with partial pivoting.
        static Matrix4x4 Inverse(Matrix4x4 m)
        {
            var a = new double[4, 8];
            for (int r = 0; r < 4; ++r)
            {
                for (int c = 0; c < 4; ++c)
                    a[r, c] = m[r, c];
                a[r, 4 + r] = 1.0;
            }
            for (int col = 0; col < 4; ++col)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; ++r)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                for (int c = 0; c < 8; ++c)
                {
                    double swap = a[col, c];
                    a[col, c] = a[pivot, c];
                    a[pivot, c] = swap;
                }
                double d = a[col, col];
                for (int c = 0; c < 8; ++c)
                    a[col, c] /= d;
                for (int r = 0; r < 4; ++r)
                {
                    if (r == col)
                        continue;
                    double f = a[r, col];
                    for (int c = 0; c < 8; ++c)
                        a[r, c] -= f * a[col, c];
                }
            }
            var inverse = new Matrix4x4();
            for (int r = 0; r < 4; ++r)
                for (int c = 0; c < 4; ++c)
                    inverse[r, c] = (float)a[r, 4 + c];
            return inverse;
        }
    }
}
