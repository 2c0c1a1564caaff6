/*
 * Forwards Unity's Update, FixedUpdate and LateUpdate to subscribed handlers with the matching
 * frame or fixed time step, each gated by its Enable flag. The bool that handlers return is not
 * used here.
 */
using UnityEngine;

public class UpdateHelper : MonoBehaviour
{
	public delegate bool EventUpdate(UpdateHelper sender, float delta);

	public event EventUpdate OnUpdate;
	public event EventUpdate OnFixedUpdate;
	public event EventUpdate OnLateUpdate;

	[Header("是否使用update")]
	public bool EnableUpdate = true;

	[Header("是否使用FixedUpdate")]
	public bool EnableFixedUpdate = false;

	[Header("是否使用LateUpdate")]
	public bool EnableLateUpdate = false;

	void Update()
	{
		if (EnableUpdate && OnUpdate != null)
			OnUpdate(this, Time.deltaTime);
	}

	void FixedUpdate()
	{
		if (EnableFixedUpdate && OnFixedUpdate != null)
			OnFixedUpdate(this, Time.fixedDeltaTime);
	}

	void LateUpdate()
	{
		if (EnableLateUpdate && OnLateUpdate != null)
			OnLateUpdate(this, Time.deltaTime);
	}
}
