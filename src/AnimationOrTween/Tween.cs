using UnityEngine;

namespace AnimationOrTween
{
/// <summary>
/// Direction that tweens can play in.
/// Toggle = automatically based on the current state: from whatever it currently is to the opposite (UI state).
/// Forward = forward direction (regardless of disabled/enabled state).
/// Reverse = reverse direction (regardless of disabled/enabled state).
/// </summary>

public enum Direction
{
	/// <summary>
	/// Sign gives direction; zero means toggle from the current state.
	/// </summary>
	Reverse		= -1,
	Toggle		= 0,
	Forward		= 1,
}

/// <summary>
/// Conditions required for tweening to continue enabling/disabling the target.
/// </summary>

public enum EnableCondition
{
	/// <summary>
	/// Controls whether playing the tween changes the target's enabled state.
	/// </summary>
	DoNothing			= 0,	// Just play the tween, don't touch enabled state
	EnableThenPlay		= 1,	// Temporarily enabled, then play
	IgnoreDisabledState	= 2,	// Continue to play the tween even when disabled, don't touch enabled state
}

/// <summary>
/// Conditions tween must satisfy for it to disable objects afterwards.
/// </summary>

public enum DisableCondition
{
	/// <summary>
	/// Sign matches Direction: negative disables after reverse, positive after forward.
	/// </summary>
	DisableAfterReverse	= -1,	// Disable when the tween finishes playing in reverse
	DoNotDisable		= 0,	// Don't disable this tween
	DisableAfterForward	= 1,	// Disable when the tween finishes going forward
}
}
