using UnityEngine;

//////////////////////////////////////////////////////////////////////////////////
// Event Delegates
//////////////////////////////////////////////////////////////////////////////////

/// <summary>
/// The basic event handler
/// </summary>
[dfEventCategory("General")]
public delegate void ControlCallbackHandler (dfControl control);

/// <summary>
/// Event handler for events that are
/// part of the "mouse input" group
/// </summary>
[dfEventCategory("Mouse Input")]
public delegate void MouseEventHandler (dfControl control, dfMouseEventArgs mouseEvent);
/// <summary>
/// This handler takes dfTouchEventArgs but is listed under the same "Mouse Input" category as
/// MouseEventHandler, so the two appear together.
/// </summary>
[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler (dfControl control, dfTouchEventArgs touchData);


/// <summary>
/// Event handler for events that are
/// part of the "keyboard input" group
/// </summary>
[dfEventCategory("Keyboard Input")]
public delegate void KeyPressHandler (dfControl control, dfKeyEventArgs keyEvent);

/// <summary>
/// Event handler for events that are
/// part of the "focus" group
/// </summary>
[dfEventCategory("Focus")]
public delegate void FocusEventHandler (dfControl control, dfFocusEventArgs args);

/// <summary>
/// Event handler for events that are
/// part of the "drag and drop" group
/// </summary>
[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler (dfControl control, dfDragEventArgs dragEvent);

/// <summary>
/// Event handler for events that are
/// part of the "child controls" group
/// </summary>
[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler (dfControl container, dfControl child);

/// <summary>
/// Event handler for events that are
/// part of the "tween" group
/// </summary>
[dfEventCategory("Animation Events")]
public delegate void TweenNotification (dfTweenPlayableBase sender);

/// <summary>
/// Event handler for events that are
/// part of the "properties" group
/// </summary>
[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );

/// <summary>
/// Event handler for events that are
/// part of the "properties" group
/// </summary>
[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value);
