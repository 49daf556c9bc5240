using UnityEngine;

/// <summary>
/// Interface definition for controls that need to render more than
/// a single RenderData when being rendered 
/// </summary>
public interface IDFMultiRender
{

	/// <summary>
	/// Generate the RenderData that should be used when rendering this control
	/// </summary>
	/// <returns>An instance of dfList&lt;RenderData&gt; containing the data necessary to render the control</returns>
	dfList<dfRenderData> RenderMultiple();

}
