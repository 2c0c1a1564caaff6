/*
 * Spins a Rigidbody2D about z at a fixed speed while enabled. In each physics step it reads the
 * current angle, adds speed times the step length and moves the body to that angle.
 */
using UnityEngine;

/// <summary>
/// 刚体转动
/// </summary>
public class RigidBodyRotaion : MonoBehaviour {

    /// <summary>
    /// 是否允许
    /// </summary>
    [Header("是否打开跟新")]
    public bool mEnableUpdate = false;
    /// <summary>
    /// 旋转速度
    /// </summary>
    [Header("旋转速度")]
    public float mRotationSpeed = 100;

    /// <summary>
    /// 保存旧的Z轴
    /// </summary>
    protected float mOldZ = 0;
    /// <summary>
    /// 是否允许旋转
    /// </summary>
    /// <param name="b">enable</param>
    public void EnableUpdate(bool b, float speed = 100)
    {
        mEnableUpdate = b;
        // The speed is replaced only when rotation is enabled; disabling keeps the previous value.
        if(mEnableUpdate)
        {
            mRotationSpeed = speed;
        }
    }
    /// <summary>
    /// 固定更新刷新
    /// </summary>
    void FixedUpdate()
    {
        if(!mEnableUpdate)
        {
            return;
        }
        float dt = Time.fixedDeltaTime;
        // The body is looked up every physics step; without one, nothing rotates.
        Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D>();
        if(null == rb)
        {
            return;
        }
        // Starting from the transform angle means rotation applied from elsewhere is kept.
        mOldZ = gameObject.transform.localEulerAngles.z;
        mOldZ += mRotationSpeed * dt;
        // At 100 degrees per second and a 0.02 s step, each call advances 2 degrees.
        rb.MoveRotation(mOldZ);
    }
}
