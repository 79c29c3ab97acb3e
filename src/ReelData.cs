/*
 * Data asset listing reel difficulty levels, each with a time and a success percentage.
 */
using UnityEngine;

[CreateAssetMenu(menuName="ReelData")]
public class ReelData : ScriptableObject
{
	[System.Serializable]
	public struct Level
	{
		public float Time;
		public float SucessPercentage;
	}

	public Level[] ReelLevels;
}
