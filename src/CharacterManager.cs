using Core.Utils;

public class CharacterManager : MonoSingleton<CharacterManager>
{
	/// <summary>
	/// Equips the character that was just saved.
	/// </summary>
	public void CharacterSaved( Character character )
	{
		SaveDataManager.SetString ( BucketGameplay.EQUIPPED_CHARACTER, character.m_clientID );
	}
}
