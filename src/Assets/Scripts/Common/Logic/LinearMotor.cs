/*
 * Moves the object in a straight line toward GetDestPos at speed units per second and turns it to
 * face the target.
 */
using UnityEngine;

public class LinearMotor : Motor {
  protected override void OnParamReady() {
    OnMove(0);
  }

  protected override bool OnMove(float dt) {

    Vector3 dstPos = this.GetDestPos();
    Vector3 delta = dstPos - this.transform.position;
    float remain = delta.magnitude;
    float d = dt * speed;
    bool finished = false;

    // With remain 1, speed 5 and dt 0.2, d is 1, so the move ends here.
    if (remain - d < tolerance) {
      finished = true;
    }
    transform.position += Vector3.ClampMagnitude(delta, d);

    Vector3 up = Vector3.up;
    if (up != delta) {
      Vector3 v1 = Vector3.Cross(up, delta);
      up = Vector3.Cross(delta, v1);
    }

    // set model's direction
    this.transform.LookAt(dstPos, up);

    return !finished;
  }
}
