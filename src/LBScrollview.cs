/*
 * Scrolls a child grid object inside a container rectangle by dragging, easing the grid toward a
 * target pull point each frame. Refresh finds or creates the grid and measures its items. The size
 * counts only item centres, not their extents. Press and Drag, called by items with UICamera touch
 * data, let one touch project onto this object's plane and move the pull point. Release adds
 * inertia and clamps the point. Update then eases the grid with Spring while dragging and
 * AutoSpring otherwise, and raises OnScrolling with each step. In edit mode it refreshes every
 * frame.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LBScrollview : MonoBehaviour 
{
	/// <summary>
	/// delta is the local-position step applied to the grid in that frame.
	/// </summary>
	public delegate void EventScrolling(LBScrollview sender, Vector2 delta);
	public event EventScrolling OnScrolling;

	protected GameObject mSubGrid;
	public Vector2 ContainerSize = Vector2.one;
	public float Spring = 10.0f;
	public float AutoSpring = 3.0f;
	public float Inertia = 1.0f;							//惯性系数
	public Vector2 DragScale = Vector2.one;					//拖动缩放系数

	protected Vector2 mSubGridSize = Vector2.zero;			//显示列表size（只计算子物体Collider区域）
	protected Vector2 mSubGridOffset = Vector2.zero;		//显示列表显示偏差（只计算子物体Collider区域）
	/// <summary>
	/// Target for the grid's centre in this object's local space, compared with the grid's local
	/// position plus mSubGridOffset.
	/// </summary>
	protected Vector2 mPullPoint = Vector2.zero;
	/// <summary>
	/// int.MinValue means no touch currently owns the scroll view.
	/// </summary>
	protected int mTouchId = int.MinValue;
	protected Vector2 mLastPos = Vector2.zero;
	/// <summary>
	/// Last scaled drag step, reused as the inertia push on release.
	/// </summary>
	protected Vector2 mLastMoveDir = Vector2.zero;
	protected bool mIsAutoScroll = true;

	void Awake()
	{
		Refresh();
	}

	void Update()
	{
		if(!Application.isPlaying)
		{
			Refresh();
		}

		if(mSubGrid)
		{
			//获取子物体显示区域
			Vector2 gobjPos = mSubGrid.transform.localPosition;
			gobjPos = gobjPos + mSubGridOffset;

			//自动进行拖动显示区域
			Vector3 deltaPos = (mPullPoint - gobjPos) * Mathf.Clamp(Time.deltaTime * (mIsAutoScroll ? AutoSpring : Spring), 0.0f, 1.0f);
			mSubGrid.transform.localPosition += deltaPos;

			//通知外部该显示区域发生了改变
			if(OnScrolling != null)
			{
				// Raised every frame, even when the step is zero.
				OnScrolling(this, deltaPos);
			}
		}
	}

	protected void ResetSubGridSize()
	{
		// Only item positions are measured; GetComponentsInChildren skips inactive items by
		// default.
		LBScrollviewDragItem[] children = mSubGrid.GetComponentsInChildren<LBScrollviewDragItem>();

		Vector2 maxPos = (Vector2.one * float.MinValue);
		Vector2 minPos = (Vector2.one * float.MaxValue);
		for(int i=0; i<children.Length; ++i)
		{
			Vector2 pos = children[i].transform.localPosition;
			minPos = Vector2.Min(minPos, pos);
			maxPos = Vector2.Max(maxPos, pos);
		}

		// Items at x -2 and 4 give offset 1 and size 6. Setting the pull point to the current
		// centre leaves a grid at local zero at rest on the next Update.
		mSubGridOffset = (minPos + maxPos) / 2.0f;
		mSubGridSize = (maxPos - minPos);
		mPullPoint = mSubGridOffset;
	}

	protected void FixedGrid()
	{
		// Reuses the grid child named lsv__Grid, creating one at identity local transform when
		// none is found.
		mSubGrid = WJUtils.FindGameObjectByName(gameObject, "lsv__Grid");
		if(mSubGrid == null)
		{
			mSubGrid = new GameObject("lsv__Grid");
			WJUtils.AddChild(gameObject, mSubGrid, true);	
			mSubGrid.transform.localPosition = Vector3.zero;
			mSubGrid.transform.localRotation = Quaternion.identity;
			mSubGrid.transform.localScale = Vector3.one;
		}
	}

	protected void RestrictPullPointInContainerRect()
	{
		//地图内容的左右边距
		float contentLeft = mPullPoint.x - mSubGridSize.x / 2.0f;
		float contentRight = mPullPoint.x + mSubGridSize.x / 2.0f;
		float containerLeft = - ContainerSize.x / 2.0f;
		float containerRight = -containerLeft;

		float delta;
		if(mPullPoint.x < 0)
		{
			//内容右端限制
			if(contentLeft < containerLeft && contentRight < containerRight)
			{
				delta = Mathf.Min((containerLeft - contentLeft), (containerRight - contentRight));
				mPullPoint.x += delta;
			}
		}
		else
		{
			//内容左端限制
			if(contentLeft > containerLeft && contentRight > containerRight)
			{
				delta = Mathf.Min((contentLeft - containerLeft), (contentRight - containerRight));
				mPullPoint.x -= delta;
			}
		}

		//地图内容的上下边距
		float contentTop = mPullPoint.y + mSubGridSize.y / 2.0f;
		float contentBottom = mPullPoint.y - mSubGridSize.y / 2.0f;
		float containerTop = ContainerSize.y / 2.0f;
		float containerBottom = -containerTop;
		if(mPullPoint.y < 0)
		{
			//内容上端限制
			if(contentTop < containerTop && contentBottom < containerBottom)
			{
				delta = Mathf.Min((containerTop - contentTop), (containerBottom - contentBottom));
				mPullPoint.y += delta;
			}
		}
		else
		{
			//内容下端限制
			if(contentTop > containerTop && contentBottom > containerBottom)
			{
				delta = Mathf.Min((contentTop - containerTop), (contentBottom - containerBottom));
				mPullPoint.y -= delta;
			}
		}	
	}

	protected Vector3 L2W(Vector3 p)
	{
		return gameObject.transform.localToWorldMatrix.MultiplyPoint(p);
	}

	protected Vector2 CalcHitLocalPosition(Vector2 screenPos)
	{
		Vector3 v = screenPos;
		v.z = Camera.main.nearClipPlane;

		Ray ray;
		// Intersects the main camera's ray with the plane through this object facing its forward
		// axis, then converts the hit to local space.
		Plane tempPlane = new Plane(gameObject.transform.forward, gameObject.transform.position);
		ray = Camera.main.ScreenPointToRay(v);

		float rayDistance;
		tempPlane.Raycast(ray, out rayDistance);

		return transform.worldToLocalMatrix.MultiplyPoint (ray.GetPoint(rayDistance));
	}
	
	public void Refresh() 
	{
		FixedGrid();
		ResetSubGridSize();
	}

	public void Press(bool pressed)
	{
		if(pressed)
		{
			// Only the first touch takes ownership; other touches are ignored until it releases.
			if(mTouchId == int.MinValue)
			{
				mTouchId = UICamera.currentTouchID;
				mLastPos = CalcHitLocalPosition(UICamera.currentTouch.pos);
				// Syncing the target to the grid's current centre stops any easing the moment it
				// is grabbed.
				mPullPoint = mSubGrid.transform.localPosition;
				mPullPoint += mSubGridOffset;
				mIsAutoScroll = false;
				mLastMoveDir = Vector2.zero;	//防止松开的时候还有一个最后一次拖拽的偏差导致惯性无效
			}
		}
		else if(mTouchId == UICamera.currentTouchID)
		{
			//计算惯性
			mPullPoint += mLastMoveDir * Inertia; 
			RestrictPullPointInContainerRect();

			mIsAutoScroll = true;
			mTouchId = int.MinValue;
		}	
	}
	
	public void Drag()
	{
		if(mTouchId == UICamera.currentTouchID)
		{
			Vector2 currentPos = CalcHitLocalPosition(UICamera.currentTouch.pos);
			// Step between successive drag events in local units, scaled per axis; a DragScale y
			// of 0 locks vertical movement.
			mLastMoveDir = currentPos - mLastPos;	

			//缩放移动
			mLastMoveDir.x *= DragScale.x;
			mLastMoveDir.y *= DragScale.y;

			//拖动
			mPullPoint += mLastMoveDir;

			//更新位置
			mLastPos = currentPos;
		}
	}

	public void RemoveEventFocus()
	{
		// Detaches the current touch, or else the owning one, from its pressed and dragged targets
		// so it sends no more events here.
		UICamera.MouseOrTouch current = UICamera.currentTouch;
		if (current == null && mTouchId != int.MinValue)
		{
			current = UICamera.GetTouch(mTouchId, false);
		}

		if(current != null)
		{
			current.dragStarted = false;
			current.pressed = null;
			current.dragged = null;
			current.current = null;
		}

		mTouchId = int.MinValue;
		RestrictPullPointInContainerRect();
	}

	public void MoveToTop()
	{
		// Sets only x so the content's left edge meets the container's: container 10 with content
		// 6 gives -2, and MoveToBottom gives 2.
		float containerLeft = - ContainerSize.x / 2.0f;
		containerLeft = containerLeft + mSubGridSize.x / 2.0f;
		mPullPoint.x = containerLeft;
	}

	public void MoveToBottom()
	{
		float containerRight = ContainerSize.x / 2.0f;
		containerRight = containerRight - mSubGridSize.x / 2.0f;
		mPullPoint.x = containerRight;
	}
}
