using System;

/// <summary>
/// Describes how controls shall respond to changes in the parent's size
/// </summary>
[Flags]
public enum dfAnchorStyle
{
	/// <summary>
	/// Control will be anchored to the top edge of its parent
	/// </summary>
	Top					= 0x00000001,

	/// <summary>
	/// Control will be anchored to the bottom edge of its parent
	/// </summary>
	Bottom				= 0x00000002,

	/// <summary>
	/// Control will be anchored to the left edge of its parent
	/// </summary>
	Left				= 0x00000004,

	/// <summary>
	/// Control will be anchored to the right edge of its parent
	/// </summary>
	Right				= 0x00000008,

	/// <summary>
	/// Control will be automatically centered within its parent
	/// </summary>
	CenterHorizontal		= 0x00000040,

	/// <summary>
	/// Control will be automatically centered within its parent
	/// </summary>
	CenterVertical		= 0x00000080,

	/// <summary>
	/// Control will attempt to maintain its current size proportional to its parent
	/// </summary>
	Proportional		= 0x00000100,

	/// <summary>
	/// Control will maintain its current size and position relative to its parent
	/// </summary>
	None				= 0x00000000,

	/// <summary>
	/// Control will be anchored to all edges of its parent
	/// </summary>
	All				= Top | Bottom | Left | Right,
}
