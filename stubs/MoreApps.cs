// Plain stand-in for the cross-promotion service that would list the studio's other apps: it
// fetches nothing, and shows the more-apps panel the scene hands it.
using UnityEngine;

public class MoreApps : MonoBehaviour
{
	public GameObject moreAppsPanel;

	public static bool moreAppsFound;
	public static MoreApps _instance;

	void Awake()
	{
		_instance = this;
		moreAppsFound = moreAppsPanel != null;
	}

	public void CallMoreApps()
	{
		moreAppsPanel.SetActive(true);
	}
}
