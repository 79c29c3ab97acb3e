/*
 * Data asset holding a character's sprites, placement offset, client ID and prefab.
 */
using UnityEngine;

[CreateAssetMenu( menuName = "ellavio/Character" )]
public class Character : ScriptableObject
{
	public Sprite m_sprite;
	public Sprite m_spriteSign;
	public Vector2 m_positionOffset;
	public string m_clientID;
	public GameObject m_savedCharacterPrefab;
}
