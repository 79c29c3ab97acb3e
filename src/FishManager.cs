/*
 * Exposes the list of fish that the scene sets in its serialized field.
 */
using System.Collections.Generic;
using UnityEngine;
using Core.Utils;

public class FishManager : MonoSingleton<FishManager>
{
	[SerializeField]
	private List<FishData> m_allFish;

	public List<FishData> GetAllFish()
	{
		return m_allFish;
	}
}
