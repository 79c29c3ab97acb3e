/*
 * Returns the current world's client id, which the scene sets in its serialized field.
 */
using UnityEngine;
using Core.Utils;

public class WorldManager : MonoSingleton<WorldManager>
{
	[SerializeField]
	private string m_currentWorldClientID;

	public string GetCurrentWorldClientID()
	{
		return m_currentWorldClientID;
	}
}
