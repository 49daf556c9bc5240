using System;

using UnityEngine;

/// <summary>
/// Defines common behaviors shared by controls capable of
/// acting as a host to child controls
/// </summary>
public interface IDFControlHost
{

	/// <summary>
	/// Add a child control of the specified type to the host
	/// </summary>
	/// <typeparam name="T"></typeparam>
	T AddControl<T>() where T : dfControl;

	/// <summary>
	/// Add a child control of the specified type to the host
	/// </summary>
	/// <param name="controlType"></param>
	dfControl AddControl( Type controlType );

	/// <summary>
	/// Add an existing control to the host
	/// </summary>
	/// <param name="child"></param>
	/// <remarks>If the control already had a parent control, it will be
	/// removed from the old parent before being added to the new parent</remarks>
	void AddControl( dfControl child );
	
	/// <summary>
	/// Create an instance of the specified control and add it to the host
	/// </summary>
	/// <param name="prefab">The prefab of the control to be created and added to this host</param>
	/// <returns></returns>
	dfControl AddPrefab( GameObject prefab );

}
