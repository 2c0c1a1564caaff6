/*
 * Shows a coin count in an NGUI label and animates its changes. Each frame the number in the label
 * is compared with the value from OnGetCoinNumber. On a difference the label is rewritten and a
 * copy of the add or reduce label floats and fades out; a gain also pulses the coin sprite and
 * raises OnCoinAdd. The label text itself serves as the previous count, so no other field stores
 * it.
 */
using System.Globalization;
using UnityEngine;
using DG.Tweening;

public class UI_CoinBox : MonoBehaviour
{
	/// <summary>
	/// Handlers return an int; with several attached, invoking the event yields the last handler's
	/// value, and the value from OnCoinAdd is discarded.
	/// </summary>
	public delegate int LuaEventUICoin();
	public event LuaEventUICoin OnGetCoinNumber;
	public event LuaEventUICoin OnCoinAdd;

	[HideInInspector]
	public UISprite	m_frame;
	[HideInInspector]
	public UISprite m_coin;
	[HideInInspector]
	public UILabel	m_num;
	[HideInInspector]
	public UILabel	m_add;
	[HideInInspector]
	public UILabel	m_reduce;
	[HideInInspector]
	public Transform m_coinTransform;
	[HideInInspector]
	public Vector3 m_coinDefaultScale;

	[Header("金币的缩放Ease")]
	public Ease		CoinEase1 = Ease.InBounce;
	public Ease		CoinEase2 = Ease.OutBack;
	[Header("金币缩放一次的时间")]
	public float	CoinScaleTime = 0.5f;
	[Header("金币缩放的大小")]
	public float	CoinScale = 1.1f;

	[Header("增加金币的Label的相对初始化位置的偏移")]
	public Vector3	AddLabelOffset = new Vector3(-100 ,0, 0);
	[Header("增加金币的Label移动Ease")]
	public Ease		AddLabelEase = Ease.InOutSine;
	[Header("增加金币的Label移动的时间")]
	public float	AddLabelMoveTime = 0.5f;
	[Header("增加金币的Label的Color")]
	public Color	AddLabelColor = Color.green;

	[Header("减少金币的Label的相对初始化位置的偏移")]
	public Vector3	ReduceLabelOffset = new Vector3(0 ,-50, 0);
	[Header("减少金币的Label移动Ease")]
	public Ease		ReduceLabelEase = Ease.InOutSine;
	[Header("减少金币的Label移动的时间")]
	public float	ReduceLabelMoveTime = 0.5f;
	[Header("减少金币的Label的Color")]
	public Color	ReduceLabelColor = Color.red;

	#region Unity回调函数
	private void Awake()
	{
		SuperAwake();
	}

	protected void SuperAwake()
	{
		m_frame				= GameUtils.GetComponent<UISprite>(gameObject, "frame");
		m_coin				= GameUtils.GetComponent<UISprite>(gameObject, "coin");
		m_num				= GameUtils.GetComponent<UILabel>(gameObject, "num");
		m_add				= GameUtils.GetComponent<UILabel>(gameObject, "add");
		m_reduce			= GameUtils.GetComponent<UILabel>(gameObject, "reduce");

		// The scale saved here is the rest size every pulse returns to, so a pulse cut short by a
		// later gain still ends at it.
		m_coinTransform		= m_coin.transform;
		m_coinDefaultScale	= m_coin.transform.localScale;

		// The label is filled here and again in Start, so a listener attached between Awake and
		// Start is shown; the add template is hidden because only its clones are displayed.
		UpdateCoinLabel();
		m_add.gameObject.SetActive(false);
	}

	private void Start()
	{
		SuperStart();
	}

	protected virtual void SuperStart()
	{
		UpdateCoinLabel();
	}

	private void Update()
	{
		SuperUpdate();
	}

	protected void SuperUpdate()
	{
		// This reads the group separators written by {0:N0} in the current culture. The text must
		// parse as an int even with no listener, because this runs before the null check.
		int		curCoin	= int.Parse(m_num.text, NumberStyles.Number);

		if (OnGetCoinNumber == null)
		{
			return;
		}

		int		newCoin	= OnGetCoinNumber();
		if (curCoin == newCoin)
		{
			return;
		}

		//数值改变之后立即更新Label,然后自我变化的时候不更新
		UpdateCoinLabel();

		int		delta	= newCoin - curCoin;
		// For a count going from 100 to 130, delta is 30 and the clone reads "30"; a drop to 70
		// gives "-30" in the reduce branch.
		if (delta > 0)
		{
			GameObject	clone		= GameObject.Instantiate(m_add.gameObject, m_add.transform.parent);
			UILabel		cloneLabel	= clone.GetComponent<UILabel>();
			cloneLabel.color		= AddLabelColor;
			cloneLabel.text			= delta.ToString();
			clone.transform.localPosition	= m_add.transform.localPosition + AddLabelOffset;
			clone.SetActive(true);

			// Move and fade are joined so they run together; with defaults the fade runs from 0.2
			// s to 0.7 s, then the clone is destroyed. SetUpdate(true) keeps these tweens running
			// while Time.timeScale is 0.
			Sequence	s			= DOTween.Sequence();
			s.Join(cloneLabel.transform.DOLocalMove(m_add.transform.localPosition, AddLabelMoveTime).SetEase(AddLabelEase).SetUpdate(true));
			s.Join(DOTween.ToAlpha(() => cloneLabel.color, x => cloneLabel.color = x, 0, AddLabelMoveTime).SetUpdate(true).SetDelay(0.2f));
	
			s.AppendCallback(() => 
			{
				GameObject.Destroy(clone);
			});
			s.SetUpdate(true);

			// s2 is tagged with m_coinTransform below, so this stops a pulse still in progress and
			// rapid gains restart it instead of stacking. With defaults the coin grows to 1.1
			// times over 0.25 s and shrinks back over 0.25 s.
			DOTween.Kill(m_coinTransform);
			Sequence	s2			= DOTween.Sequence();
			s2.Append(m_coinTransform.DOScale(m_coinDefaultScale * CoinScale, CoinScaleTime / 2).SetUpdate(true).SetEase(CoinEase1));
			s2.Append(m_coinTransform.DOScale(m_coinDefaultScale, CoinScaleTime / 2).SetUpdate(true).SetEase(CoinEase2));
			s2.SetUpdate(true);
			s2.SetTarget(m_coinTransform);
		
			if (OnCoinAdd != null)
			{
				OnCoinAdd();
			}
		}
		else if (delta < 0)
		{
			GameObject	clone		= GameObject.Instantiate(m_reduce.gameObject, m_reduce.transform.parent);
			UILabel		cloneLabel	= clone.GetComponent<UILabel>();
			cloneLabel.color		= ReduceLabelColor;
			cloneLabel.text			= delta.ToString();
			// Unlike the add clone, which slides in from an offset, the reduce clone starts at the
			// template's place and moves away by ReduceLabelOffset, 50 units down by default.
			clone.transform.localPosition	= m_reduce.transform.localPosition;
			clone.SetActive(true);

			Sequence	s			= DOTween.Sequence();
			s.Join(cloneLabel.transform.DOLocalMove(clone.transform.localPosition + ReduceLabelOffset, ReduceLabelMoveTime).SetEase(ReduceLabelEase).SetUpdate(true));
			s.Join(DOTween.ToAlpha(() => cloneLabel.color, x => cloneLabel.color = x, 0, ReduceLabelMoveTime).SetUpdate(true).SetDelay(0.2f));
	
			s.AppendCallback(() => 
			{
				GameObject.Destroy(clone);
			});
			s.SetUpdate(true);
		}
	}
	#endregion

	#region 公共函数
	/// <summary>
	/// 当数值改变的时候外部调用无数值变化的效果
	/// </summary>
	protected void UpdateCoinLabel()
	{
		if (OnGetCoinNumber == null)
		{
			return;
		}

		int		newCoin	= OnGetCoinNumber();
		// N0 writes group separators and no decimals, e.g. 12345 as "12,345" in an English
		// culture; SuperUpdate parses this form back.
		m_num.text		= string.Format("{0:N0}", newCoin);
	}

	public Vector3 CoinPosition
	{
		get
		{
			// A missing or destroyed coin sprite gives GameUtils.ErrVector3 instead of throwing.
			if (!m_coin)
			{
				return GameUtils.ErrVector3;
			}

			return m_coin.transform.position;
		}
	}
	#endregion
}
