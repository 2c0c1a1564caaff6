/*
 * Shifts this object away from its rest position toward a touch point, by a whole number of steps
 * per axis that grows more slowly the farther the touch is. Begin tweens to the offset, Moving
 * jumps to it and End does nothing. OnDestroy raises BeforeDestroy so that a controller can drop
 * its reference.
 */
using System;

using UnityEngine;

using DG.Tweening;

[Serializable]
public class FollowTouch : MonoBehaviour
{
    public enum Type
    {
        Add1st,
        Mul1st,
    }

	public enum TouchType
	{
        Begin,
        Moving,
        End_
	}

    public delegate void EventBeforeDestroy(FollowTouch sender);
    /// <summary>
    /// A plain delegate field rather than an event, so callers can add handlers with += or replace
    /// them all by assignment.
    /// </summary>
    public EventBeforeDestroy BeforeDestroy;

    //最多相对中心偏移
    public float m_xLength = 15;
    public float m_yLength = 15;

    //x偏移一定宽度 y+1
    public float m_xSpring = 10;
    public float m_ySpring = 10;

    //绝对坐标点
    protected Vector3 m_pos = Vector3.zero;

    //为1时 滑动的距离 = 两个系数之和 无叠加效果
    //为2是 滑动的距离 = 两个系数之乘 有叠加效果
    public Type m_type = Type.Mul1st;

    //对于乘法的偏移 每次x*1.3
    public float m_increment = 0.3f;

    void Awake()
    {
        SuperAwake();
    }

    protected void SuperAwake()
    {
        // Every offset is measured from this rest position, so offsets never pile up across
        // touches.
        m_pos = transform.localPosition;
    }

    void Start()
    {
        SuperStart();
    }

    protected virtual void SuperStart()
    {

    }

    void OnDestroy()
    {
        if (BeforeDestroy != null)
        {
            BeforeDestroy(this);
        }
    }

    public void DoTouch(Vector3 world, TouchType t)
    {
        switch (t)
        {
            case TouchType.Begin:
                {
                    TouchBegin(world);
                    break;
                }
            case TouchType.Moving:
                {
                    OnMoving(world);
                    break;
                }
            case TouchType.End_:
                {
                    TouchEnd(world);
                    break;
                }
        }
    }

    public void TouchBegin(Vector3 world)
    {
        transform.DOKill();

        Vector3 p = GameUtils.World2Location(gameObject, world);
        //先偏移然后动画到新坐标处
        Vector3 pos = m_pos;
        pos.x += Length1st(m_pos.x, p.x, true);
        pos.y += Length1st(m_pos.y, p.y, false);
        // Eases into place over 0.2 seconds, whereas OnMoving sets the position directly.
        transform.DOLocalMove(pos, 0.2f).SetEase(Ease.InSine);
    }

    protected virtual void OnMoving(Vector3 world)
    {
        transform.DOKill();

        Vector3 p = GameUtils.World2Location(gameObject, world);
        //在目前的坐标上叠加偏移值 即在叠加的时候bais应该都大于0 不然偏移坐标会出偏移后还在原处

        Vector3 pos = m_pos;
        pos.x += Length1st(m_pos.x, p.x, true);
        pos.y += Length1st(m_pos.y, p.y, false);

        transform.localPosition = pos;
    }

    //测试偏移的效果
    protected virtual float Length1st(float self, float control, bool x)
    {
        // Each step costs more distance than the last. With spring 10, Add1st thresholds are 10,
        // 20, 30, so a distance of 45 gives 2 steps; Mul1st with m_increment 0.3 uses 10, 13,
        // 16.9, so 45 gives 3. The count is capped at m_xLength or m_yLength and returned with the
        // distance's sign, at one local unit per step.
        float bais = control - self;
        if (bais == 0)
        {
            return 0;
        }

        int sign = 1;
        if (bais < 0)
        {
            sign = -1;
        }
        bais = Mathf.Abs(bais);

        float cur = 0;
        float spring = m_xSpring;
        if (!x)
        {
            spring = m_ySpring;
        }

        switch(m_type)
        {
            case Type.Add1st:
                {
                    float inc = spring;
                    while (bais >= inc)
                    {
                        cur += 1;
                        bais -= inc;
                        inc += spring;
                    }
                    break;
                }
            case Type.Mul1st:
                {
                    float inc = spring;
                    while (bais >= inc)
                    {
                        cur += 1;
                        bais -= inc;
                        inc = inc * (1 + m_increment);
                    }
                    break;
                }
        }


        if (x)
        {
            cur = cur > m_xLength ? m_xLength : cur;
        }
        else
        {
            cur = cur > m_yLength ? m_yLength : cur;
        }

        return cur * sign;
    }

    /// <summary>
    /// Empty here, so the object stays at its last offset after the touch ends unless a subclass
    /// overrides this.
    /// </summary>
    protected virtual void TouchEnd(Vector3 world)
    {
    }
}
