/*
 * Forwards UICamera press and drag events on an item to the nearest LBScrollview found among its
 * ancestors at Start, letting items drag their list.
 */
using UnityEngine;

public class LBScrollviewDragItem : MonoBehaviour
{
	public LBScrollview ScrollView;

	void Start()
	{
		ScrollView = FindScrollView(gameObject);
	}

	void OnPress(bool pressed)
	{
		if (ScrollView)
		{
			ScrollView.Press(pressed);
		}
	}

	void OnDrag (Vector2 delta)
	{
		if(ScrollView)
		{
			ScrollView.Drag();
		}
	}

	LBScrollview FindScrollView(GameObject go)
	{
		LBScrollview result = null;
		Transform t = go.transform.parent;

		while(t != null && result == null)
		{
			result = t.gameObject.GetComponent<LBScrollview>();
			t = t.parent;
		}

		return result;
	}
}
