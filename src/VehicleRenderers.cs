using UnityEngine;

/// <summary>
/// Add this script to any object that has renderers that should follow the vehicle.
/// </summary>

public class VehicleRenderers : MonoBehaviour
{
Transform mTrans;
Vector3 mPos;
Quaternion mRot;
float mAlpha = 0f;
Texture texture ;
void Start ()
{
mTrans = transform;
mPos = mTrans.position;
mRot = mTrans.rotation;
}

void Update ()
{
	float delta = Time.deltaTime * 5f;
mAlpha = Mathf.Lerp(mAlpha, 1f, delta);

// The else branch is reached only while mAlpha stays at or below 0.01, such as when deltaTime is
// 0.
if (mAlpha > 0.01f)
{
// This requires a parent; with none, mTrans.parent is null and this line throws.
mPos = Vector3.Lerp(mPos, mTrans.parent.position, delta);
mRot = Quaternion.Slerp(mRot, mTrans.parent.rotation, delta);

mTrans.position = mPos;
mTrans.rotation = mRot;

mTrans.localPosition = mTrans.localPosition * mAlpha;
mTrans.localRotation = Quaternion.Slerp(Quaternion.identity, mTrans.localRotation, mAlpha);
}
else
{
mTrans.localPosition = Vector3.zero;
mTrans.localRotation = Quaternion.identity;
}
}
}
