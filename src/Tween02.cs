/*
 * Makes an NGUI sprite or texture on this GameObject blink by fading its alpha to zero and back
 * with DOTween, then waiting and blinking again. StartTween waits a fixed or random interval
 * through Invoke. PlayTween picks the fade time and loop count and runs the tween, and its
 * OnComplete calls StartTween again, so the cycle repeats until StopAllTween. The components found
 * in Awake and the alpha read there are shared by every step.
 */
using UnityEngine;
using DG.Tweening;

/// Tween02:
/// 控制UI上面有UITexture,UISprite透明的变化
///
/// 1.Go必须是带有UITexture,UISprite类型的组件
///
/// 2.Alpha 0 - 1, 0-1-0一个回合,不是一直变化
///
/// 3.调用StartTween(); 开始Tween,不要直接修改Enable
///
/// 4.修改 Loop次数,时间,延迟并可以使用随机设定
public class Tween02 : MonoBehaviour
{
	#region 调节的数值
	[Header("主要用于Go在一定的时间Alpha 0 - 1变化")]
	[Header("每次Alpha变化之间的间隔")]
	public Vector2 m_alphaChangeInterval = new Vector2(3.0f, 8.0f);
	[Header("是否随机Alpha变化的间隔时间,不随机默认使用alphaChangeInterval的x, 随机的话使用alphaChangeInterval[x - y]区间的值")]
	public bool m_randomAlphaChangeInterval = true;

	[Header("Alpha变化的时间")]
	public Vector2 m_alphaChangeTime = new Vector2(0.1f, 0.1f);
	[Header("是否随机Alpah变化的时间,不随机默认使用alphaChangeTime的x, 随机的话使用alphaChangeTime[x - y]区间的值")]
	public bool m_randomAlphaChangeTime;

	[Header("每次Alpha变化的Loops,循环的次数")]
	public Vector2 m_alphaChangeLoops = new Vector2(1, 2);
	[Header("是否随机Alpha变化的Loops,不随机默认使用alphaChangeLoop的x, 随机的话使用alphaChangeLoops[x - y]区间的值")]
	public bool m_randomAlphaChangeLoops = true;
	[Header("LoopType")]
	public LoopType m_alphaChangeLoopsType = LoopType.Yoyo;

	[Header("启动自动开始")]
	public bool m_autoStart = true;
	#endregion

	#region 变量
	protected UITexture   m_texture;
	protected UISprite    m_sprite;
	/// <summary>
	/// Alpha read in Awake and restored after each blink; when both a texture and a sprite exist,
	/// the sprite's value wins because it is read last.
	/// </summary>
	protected float       m_oldAlpha = 1.0f;
	#endregion

	#region Unity回调函数
	private void Awake()
	{
		SuperAwake();
	}

	protected virtual void SuperAwake()
	{
		m_texture  = GetComponent<UITexture>();
		m_sprite   = GetComponent<UISprite>();

		if (m_texture)
		{
			m_oldAlpha = m_texture.alpha;
		}

		if (m_sprite)
		{
			m_oldAlpha = m_sprite.alpha;
		}
	}

	private void Start()
	{
		SuperStart();
	}

	protected virtual void SuperStart()
	{
		if (m_autoStart)
		{
			StartTween();
		}
	}
	#endregion

	#region Tween相关
	/// <summary>
	/// 唯一公用启动接口
	/// </summary>
	public void StartTween()
	{
		if (!IsHaveColor())
		{
			return;
		}

		float delay = Mathf.Abs(m_alphaChangeInterval.x);

		if (m_randomAlphaChangeInterval)
		{
			delay = GetRandomFloatNumber(m_alphaChangeInterval);
		}

		Invoke("PlayTween", delay);
	}

	public void PlayTween()
	{
		float time = Mathf.Abs(m_alphaChangeTime.x);
		if (m_randomAlphaChangeTime)
		{
			time = GetRandomFloatNumber(m_alphaChangeTime);
		}

		int loops = (int)Mathf.Abs(m_alphaChangeLoops.x);
		if (m_randomAlphaChangeLoops)
		{
			loops = GetRandomIntNumber(m_alphaChangeLoops);
		}

		// Yoyo counts each direction as one loop, so doubling keeps whole out-and-back blinks: an
		// m_alphaChangeLoops.x of 1 becomes 2 loops, fading to 0 and back once.
		if (m_alphaChangeLoopsType == LoopType.Yoyo)
		{
			loops *= 2;
		}


		// The sprite is preferred when both components are present; SetTarget(gameObject) lets
		// StopAllTween find this tween by target.
		if (m_sprite)
		{
			DOTween.ToAlpha(() => m_sprite.color, x => m_sprite.color = x, 0, time).SetLoops(loops, m_alphaChangeLoopsType).SetTarget(gameObject).OnComplete(delegate ()
			{
				// Scheduling the next blink here makes the cycle repeat indefinitely. The alpha
				// then goes back to the one read on Awake; the tint is kept.
				StartTween();
				m_sprite.alpha = m_oldAlpha;
			});
		}
		else
		{
			DOTween.ToAlpha(() => m_texture.color, x => m_texture.color = x, 0, time).SetLoops(loops, m_alphaChangeLoopsType).SetTarget(gameObject).OnComplete(delegate ()
			{
				StartTween();
				m_texture.alpha = m_oldAlpha;
			});
		}
	}

	public void StopAllTween()
	{
		// Killed tweens do not run OnComplete, so no new StartTween is queued; CancelInvoke drops
		// a PlayTween still waiting out its delay.
		DOTween.Kill(gameObject);
		CancelInvoke("PlayTween");
	}
	#endregion

	#region 功能性的函数
	/// <summary>
	/// Pass true to fetch the components again instead of using the ones cached in Awake; the Unity
	/// bool check treats a destroyed component as missing.
	/// </summary>
	public bool IsHaveColor(bool reLoad = false)
	{
		if (reLoad)
		{
			m_texture = GetComponent<UITexture>();
			m_sprite = GetComponent<UISprite>();
		}

		if (m_texture || m_sprite)
		{
			return true;
		}

		return false;
	}

	public float GetRandomFloatNumber(Vector2 range)
	{
		float startTime = Mathf.Abs(range.x);
		float endTime = Mathf.Abs(range.y);

		// Both ends are made positive and put in order, so (8, 3) behaves like (3, 8): 3 plus 5
		// times GameUtils.Random0_1().
		if (startTime >= endTime)
		{
			return endTime + (startTime - endTime) * GameUtils.Random0_1();
		}
		else
		{
			return startTime + (endTime - startTime) * GameUtils.Random0_1();
		}
	}

	public int GetRandomIntNumber(Vector2 range)
	{
		int startTime = (int)Mathf.Abs(range.x);
		int endTime = (int)Mathf.Abs(range.y);

		// Ends are truncated, made positive and ordered as in the float version; (1, 2) gives 1 +
		// WJUtils.RandomInt(2), where 2 is the count of whole numbers from 1 to 2.
		if (startTime >= endTime)
		{
			return endTime + WJUtils.RandomInt(startTime + 1 - endTime);
		}
		else
		{
			return startTime + WJUtils.RandomInt(endTime + 1 - startTime);
		}
	}
	#endregion
}
