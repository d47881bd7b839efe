/*
 * Slides this object horizontally toward a destination while a named animation plays, slowing it
 * by a constant amount until its speed reaches zero. Play sets the target, the starting speed and
 * a deceleration based on the distance. Update then calls FlyEffect each frame while the cached
 * transform is non-null. Stop, or running out of speed, clears that transform and ends the motion.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class DieFlyEffect : MonoBehaviour
{
    private float mCurDistance;
    public float MaxDistance = 4f;
    public float MaxHeight = 10f;
    public float MoveSpeed = 10f;
    private Vector3 mTargetPos = Vector3.zero;
    private Transform mTransform;
    private float mTempSpeed;
    private float Velocity = -5f;

    private void FlyEffect()
    {
        if (this.mTempSpeed <= 0f)
        {
            this.mTransform = null;
        }
        else
        {
            // The vertical part is zeroed, so the object moves only on the XZ plane and its height
            // changes only through the snap below.
            Vector3 vector = this.mTargetPos - this.mTransform.position;
            vector.y = 0f;
            this.mCurDistance = vector.magnitude;
            if (this.mCurDistance < 0.05f)
            {
                // Snapping also sets the height to the raised terrain target. The transform stays
                // cached, so this check repeats every frame until the speed runs out.
                this.mTransform.position = this.mTargetPos;
            }
            else
            {
                float num = this.mTempSpeed * Time.deltaTime;
                // Clamps the step so it cannot overshoot the target.
                if (num > this.mCurDistance)
                {
                    num = this.mCurDistance;
                }
                Vector3 position = this.mTransform.position;
                Vector3 vector3 = vector * (num / this.mCurDistance);
                position += vector3;
                this.mTransform.position = position;
                this.mTempSpeed += this.Velocity * Time.deltaTime;
            }
        }
    }

    public void Play(Vector3 destPos, string flyAni)
    {
        Animation componentInChildren = base.gameObject.GetComponentInChildren<Animation>();
        // Without an Animation component or the named clip, nothing is set up and no motion
        // starts.
        if ((componentInChildren == null) || (componentInChildren[flyAni] == null))
        {
            return;
        }
        componentInChildren[flyAni].layer = 1;
        componentInChildren.Play(flyAni, PlayMode.StopAll);
        this.mTransform = base.gameObject.transform;
        this.mTargetPos = destPos;
        this.mTempSpeed = this.MoveSpeed;
        Vector3 vector = this.mTargetPos - this.mTransform.position;
        vector.y = 0f;
        this.MaxDistance = vector.magnitude;
        // Stopping from speed v over distance d at a steady rate takes 2d/v seconds. For example,
        // d=4 and v=10 gives 0.8 s and a Velocity of -12.5.
        float num = (this.MaxDistance * 2f) / this.MoveSpeed;
        this.Velocity = -this.MoveSpeed / num;
        float terrainHeight = ECUtility.GetTerrainHeight(destPos, 0f);
        terrainHeight += 0.1f;
        this.mTargetPos.y = terrainHeight;
    }

    public void SetEffectData(float moveSpeed, float maxDistance, float maxHeight)
    {
        this.MoveSpeed = moveSpeed;
        this.MaxDistance = maxDistance;
        this.MaxHeight = maxHeight;
    }

    public void Stop()
    {
        this.mTransform = null;
        this.mTargetPos.Set(0f, 0f, 0f);
        this.mTempSpeed = 0f;
    }

    private void Update()
    {
        if (this.mTransform != null)
        {
            this.FlyEffect();
        }
    }
}
