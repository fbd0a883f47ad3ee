/*
 * Names the click, hover, press, activate, double-click and select events, with their true and
 * false variants.
 */
using UnityEngine;
namespace AnimationOrTween
{
	/// <summary>
	/// Event notification triggers.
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
}
