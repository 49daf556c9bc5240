/*
 * Declares a paired Bind and Unbind call for implementers.
 */
using UnityEngine;

public interface IDataBindingComponent
{
	void Bind();
	void Unbind();
}
