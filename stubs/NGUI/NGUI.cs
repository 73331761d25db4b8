// Small replacement for the parts of NGUI the game's scripts call, not NGUI itself: UIButton and
// UIEventTrigger with their onClick lists, EventDelegate made from a method, and the click (the
// OnClick message sent to a control) that runs its onClick list in order.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	private Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	public static void Execute(List<EventDelegate> list)
	{
		for(int i = 0; i < list.Count; i++)
			list[i].callback();
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		EventDelegate.Execute(onClick);
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		EventDelegate.Execute(onClick);
	}
}
