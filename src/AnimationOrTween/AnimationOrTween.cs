using UnityEngine;
namespace AnimationOrTween {
/// <summary>
/// Events that can start a tween; True and False variants fire on only one state of the event.
/// </summary>
public enum Trigger
{
	OnClick,
	OnHover,
	OnPress,
	OnHoverTrue,
	OnHoverFalse,
	OnPressTrue,
	OnPressFalse,
	OnActivate,
	OnActivateTrue,
	OnActivateFalse,
	OnDoubleClick,
	OnSelect,
	OnSelectTrue,
	OnSelectFalse,
}

/// <summary>
/// Play direction, as a sign: -1 plays backward, 1 forward, 0 flips the current direction.
/// </summary>
public enum Direction
{
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}
	/// <summary>
	/// What to do when the animation target is disabled at the moment it is asked to play.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// Do not do anything.
		/// </summary>
		
		DoNothing = 0,
		
		/// <summary>
		/// Enable the object if it's currently disabled, then invoke the animation. Note that when animating a UIPanel, this will enable the panel immediately (alpha 0 still) and animate it from there.
		/// </summary>
		
		EnableThenPlay = 1,
		
		/// <summary>
		/// Ignore the animation if the target object is disabled.
		/// </summary>
		
		IgnoreDisabledState = 2,
	}
	
	/// <summary>
	/// What to do with the target when the animation finishes.
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// Do not do anything.
		/// </summary>
		
		DoNotDisable = 0,
		
		/// <summary>
		/// Disable the target game object after a Forward animation has finished.
		/// </summary>
		
		DisableAfterForward = 1,
		
		/// <summary>
		/// Disable the target game object after a Reverse animation has finished.
		/// </summary>
		
		DisableAfterReverse = -1,
	
	}

}
