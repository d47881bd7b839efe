// Stand-in for UnityEngine.GL, immediate-mode drawing: the matrix state is kept, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class GL
    {
        static readonly Stack<Matrix4x4> s_Saved = new Stack<Matrix4x4>();

        public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;

        public static bool invertCulling { get; set; }

        public static bool sRGBWrite { get; set; }

        public static bool wireframe { get; set; }

        public static void SetRevertBackfacing(bool revertBackFaces)
        {
            invertCulling = revertBackFaces;
        }

        public static void LoadIdentity()
        {
            modelview = Matrix4x4.identity;
        }

        public static void MultMatrix(Matrix4x4 m)
        {
            modelview = modelview * m;
        }

        public static void PushMatrix()
        {
            s_Saved.Push(modelview);
        }

        public static void PopMatrix()
        {
            modelview = s_Saved.Pop();
        }

        // The matrix as the GPU takes it; here, as given.
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture)
        {
            return proj;
        }

        // Drawing: nothing is done.
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex(Vector3 v) { }
        public static void Vertex3(float x, float y, float z) { }
        public static void Color(Color c) { }
        public static void TexCoord(Vector3 v) { }
        public static void TexCoord2(float x, float y) { }
        public static void TexCoord3(float x, float y, float z) { }
        public static void MultiTexCoord(int unit, Vector3 v) { }
        public static void MultiTexCoord2(int unit, float x, float y) { }
        public static void MultiTexCoord3(int unit, float x, float y, float z) { }
        public static void LoadOrtho() { }
        public static void LoadPixelMatrix() { }
        public static void LoadPixelMatrix(float left, float right, float bottom, float top) { }
        public static void LoadProjectionMatrix(Matrix4x4 mat) { }
        public static void Viewport(Rect pixelRect) { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f) { }
        public static void ClearWithSkybox(bool clearDepth, Camera camera) { }
        public static void Flush() { }
        public static void InvalidateState() { }
        public static void RenderTargetBarrier() { }
        public static void IssuePluginEvent(int eventID) { }
        public static void IssuePluginEvent(System.IntPtr callback, int eventID) { }
    }
}
