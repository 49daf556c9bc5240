/*
 * Exposes a value as object plus a flag saying whether it changed.
 */
using UnityEngine;

public interface IObservableValue 
{
	object Value { get; }
	bool HasChanged { get; }
}
