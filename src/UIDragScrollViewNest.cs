using UnityEngine;

/// <summary>
/// Attaching this script to a child of a UIScrollView will make it so clicking and dragging on the object will drag the scroll view.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Drag Scroll View")]
public class UIDragScrollViewNest : MonoBehaviour
{
	/// <summary>
	/// Horizontal scroll view to affect when dragging.
	/// </summary>

	public UIScrollView scrollViewHorizontal;
	
	/// <summary>
	/// Vertical scroll view to affect when dragging.
	/// </summary>

	public UIScrollView scrollViewVertical;

	// Deprecated functionality, kept for backwards compatibility
	[HideInInspector][SerializeField] UIScrollView draggablePanel;

	Transform mTrans;
	UIScrollView mScrollHorizontal;
	UIScrollView mScrollVertical;
	bool mAutoFind = false;
	bool mStarted = false;
	[System.NonSerialized] bool mPressed = false;

	void OnEnable ()
	{
		mTrans = transform;

		// An old single draggablePanel value migrates to the horizontal slot once.
		if (scrollViewHorizontal == null && draggablePanel != null)
		{
			scrollViewHorizontal = draggablePanel;
			draggablePanel = null;
		}

		if (mStarted)
		{
			if (mAutoFind || mScrollHorizontal == null) FindScrollView();
		}
	}

	void Start ()
	{
		mStarted = true;
		FindScrollView();
	}

	void FindScrollView ()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(mTrans);
		// The vertical view is the next scroll view above the horizontal one; this throws if the
		// object has no scroll view parent.
		UIScrollView sv2 = NGUITools.FindInParents<UIScrollView>(sv.transform.parent);
		if (scrollViewHorizontal == null || (mAutoFind && sv != scrollViewHorizontal) || scrollViewVertical == null || (mAutoFind && sv2 != scrollViewVertical) )
		{
			scrollViewHorizontal = sv;
			scrollViewVertical = sv2;
			mAutoFind = true;
		}
		else if (scrollViewHorizontal == sv && scrollViewVertical == sv2)
		{
			mAutoFind = true;
		}
		mScrollHorizontal = scrollViewHorizontal;
		mScrollVertical = scrollViewVertical;
	}

	void OnDisable ()
	{
		// Releases both views if disabled mid-press, so they do not stay held down; skipped when
		// the horizontal list holds a wrap content.
		if (mPressed && mScrollHorizontal != null && mScrollVertical != null && mScrollHorizontal.GetComponentInChildren<UIWrapContent>() == null)
		{
			mScrollHorizontal.Press(false);
			mScrollVertical.Press(false);

			mScrollHorizontal = null;
			mScrollVertical = null;
		}
	}

	void OnPress (bool pressed)
	{
		mPressed = pressed;

		// If the scroll view has been assigned manually, but auto-find is still enabled, we need to turn if off
		if (mAutoFind && mScrollHorizontal != scrollViewHorizontal && mScrollVertical != scrollViewVertical)
		{
			mScrollHorizontal = scrollViewHorizontal;
            mScrollVertical = scrollViewVertical;
			mAutoFind = false;
		}

		if (scrollViewHorizontal && scrollViewVertical && enabled && NGUITools.GetActive(gameObject))
		{
			scrollViewHorizontal.Press(pressed);
			scrollViewVertical.Press(pressed);

			if (!pressed && mAutoFind)
			{
				scrollViewHorizontal = NGUITools.FindInParents<UIScrollView>(mTrans);
				scrollViewVertical = NGUITools.FindInParents<UIScrollView>(scrollViewHorizontal.transform.parent);
                mScrollHorizontal = scrollViewHorizontal;
				mScrollVertical = scrollViewVertical;
			}
		}
	}

	void OnDrag (Vector2 delta)
	{
		if (scrollViewHorizontal || scrollViewVertical)
		{
			if (NGUITools.GetActive(this))
			{
				// A drag goes to one view by its dominant axis; equal components count as
				// horizontal.
				if (Mathf.Abs (delta.x) >= Mathf.Abs (delta.y))
				{
					scrollViewHorizontal.DragNest(UIScrollView.Movement.Horizontal);
				}
				else
				{
					scrollViewVertical.DragNest(UIScrollView.Movement.Vertical);
				}
			}
		}
	}

	void OnScroll (float delta)
	{
		if (scrollViewHorizontal && NGUITools.GetActive(this)) 
            scrollViewHorizontal.Scroll(delta);
	}

	public void OnPan (Vector2 delta)
	{
		if (scrollViewHorizontal && NGUITools.GetActive(this))
			scrollViewHorizontal.OnPan(delta);
	}
}
