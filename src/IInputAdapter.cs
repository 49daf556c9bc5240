using UnityEngine;

/// <summary>
/// Provides an abstraction for the Unity Input system so that it can be easily overridden
/// when needed.
/// </summary>
public interface IInputAdapter
{

	/// <summary>
	/// Returns true if the key is currently pressed
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	bool GetKeyDown( KeyCode key );

	/// <summary>
	/// Returns true if the key is currently released
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	bool GetKeyUp( KeyCode key );


	/// <summary>
	/// Returns the current value of the specified axis
	/// </summary>
	/// <param name="axisName"></param>
	/// <returns></returns>
	float GetAxis( string axisName );


	/// <summary>
	/// Returns the current position of the mouse
	/// </summary>
	/// <returns></returns>
	Vector2 GetMousePosition();

	/// <summary>
	/// Returns true if the who mouse button is currently being held down
	/// </summary>
	/// <param name="button"></param>
	/// <returns></returns>
	bool GetMouseButton( int button );

	/// <summary>
	/// Returns true if the specified mouse button is currently down
	/// </summary>
	/// <param name="button"></param>
	/// <returns></returns>
	bool GetMouseButtonDown( int button );

	/// <summary>
	/// Returns true if the specified mouse button is currently up
	/// </summary>
	/// <param name="button"></param>
	/// <returns></returns>
	bool GetMouseButtonUp( int button );

}
