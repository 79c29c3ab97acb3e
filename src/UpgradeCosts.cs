/*
 * Data asset holding the upgrade cost for each level.
 */
using UnityEngine;

[CreateAssetMenu(menuName="UpgradeCost")]
public class UpgradeCosts : ScriptableObject
{
	public int[] CostLevels;
}
