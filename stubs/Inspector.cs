// Stand-in for the engine's inspector: sets a component's [SerializeField] private field by name,
// as a scene or prefab would, for the example and the tests.
using System.Reflection;
using UnityEngine;

public static class Inspector
{
	public static T Set<T>( this T component, string field, object value ) where T : Component
	{
		component.GetType ().GetField ( field, BindingFlags.Instance | BindingFlags.NonPublic ).SetValue ( component, value );
		return component;
	}
}
