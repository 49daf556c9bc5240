using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Defines common members for user input / touch classes that provide 
/// input for the ui system
/// </summary>
public interface IDFTouchInputSource
{

	#region Properties

	/// <summary>
	/// Returns the number of touch events that are currently active
	/// </summary>
	int TouchCount { get; }

	/// <summary>
	/// Return a list of the current active touches
	/// </summary>
	IList<dfTouchInfo> Touches { get; }

	#endregion

	/// <summary>
	/// Signal the InputSource to update all internal data so that
	/// the most current values are available to consumers.
	/// </summary>
	void Update();

	/// <summary>
	/// Return information about the touch at the specified index
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	dfTouchInfo GetTouch( int index );

}
