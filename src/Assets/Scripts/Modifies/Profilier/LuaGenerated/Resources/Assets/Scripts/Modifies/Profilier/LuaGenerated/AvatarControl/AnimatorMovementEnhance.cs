using System;
using System.Collections.Generic;
using UnityEngine;

namespace AvatarControl
{
    // Turns a character (_target, its own transform when unset) about the up axis towards the
    // facing the scripts ask for, at rotateSpeed degrees a second (quickRotateSpeed when more than
    // a quarter turn is left), while the animator plays its movement. Body nodes (spine, head...)
    // lead the turn: each is twisted by its share of the angle still to turn, up to its limit.
    public class AnimatorMovementEnhance : MonoBehaviour
    {
        class BodyNode
        {
            public Transform node;
            public float weight;
            public float maxAngle;
            public float twist;
        }

        public bool FunctionEnabled;
        public Transform _target;

        private float m_destAngle;
        private float m_rotateSpeed = 360f;
        private float m_quickRotateSpeed = 720f;
        private List<BodyNode> m_bodyNodes = new List<BodyNode>();

        Transform Target
        {
            get { return _target != null ? _target : transform; }
        }

        // starts turning from the facing the character has now
        public void Enable()
        {
            FunctionEnabled = true;
            m_destAngle = GetCurrentAngle();
        }

        public void SetDestFaceDir(Vector3 dir, bool immediately)
        {
            if (dir.x == 0f && dir.z == 0f)
            {
                return;
            }
            SetDestFaceAngle((float)Math.Atan2(dir.x, dir.z) * Mathf.Rad2Deg, immediately);
        }

        public void SetDestFaceAngle(float angle, bool immediately)
        {
            m_destAngle = Normalize(angle);
            if (immediately)
            {
                SetAngle(m_destAngle);
            }
        }

        public float GetDestFaceAngle()
        {
            return m_destAngle;
        }

        public float GetCurrentAngle()
        {
            return Normalize(Target.eulerAngles.y);
        }

        public void AddBodyNode(Transform node, float weight, float maxAngle)
        {
            if (node == null)
            {
                return;
            }
            m_bodyNodes.Add(new BodyNode { node = node, weight = weight, maxAngle = maxAngle });
        }

        public void ClearBodyNode()
        {
            m_bodyNodes.Clear();
        }

        public void SetRotateSpeed(float rotateSpeed, float quickRotateSpeed)
        {
            m_rotateSpeed = rotateSpeed;
            m_quickRotateSpeed = quickRotateSpeed;
        }

        void Update()
        {
            if (!FunctionEnabled)
            {
                return;
            }
            float left = Delta(GetCurrentAngle(), m_destAngle);
            float speed = Math.Abs(left) > 90f ? m_quickRotateSpeed : m_rotateSpeed;
            float step = speed * Time.deltaTime;
            SetAngle(Math.Abs(left) <= step ? m_destAngle : GetCurrentAngle() + Math.Sign(left) * step);
        }

        // after the animator has posed the body
        void LateUpdate()
        {
            float left = FunctionEnabled ? Delta(GetCurrentAngle(), m_destAngle) : 0f;
            for (int i = 0; i < m_bodyNodes.Count; ++i)
            {
                BodyNode body = m_bodyNodes[i];
                if (body.node == null)
                {
                    continue;
                }
                float twist = Mathf.Clamp(left * body.weight, -body.maxAngle, body.maxAngle);
                body.node.localRotation = body.node.localRotation * Quaternion.AngleAxis(twist - body.twist, Vector3.up);
                body.twist = twist;
            }
        }

        void SetAngle(float angle)
        {
            Vector3 euler = Target.eulerAngles;
            euler.y = Normalize(angle);
            Target.eulerAngles = euler;
        }

        // 0..360
        static float Normalize(float angle)
        {
            angle %= 360f;
            return angle < 0f ? angle + 360f : angle;
        }

        // the shortest turn from one angle to another, -180..180
        static float Delta(float from, float to)
        {
            float delta = Normalize(to - from);
            return delta > 180f ? delta - 360f : delta;
        }
    }
}
