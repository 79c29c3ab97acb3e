using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds what the scene and its prefabs hold, sets their inspector fields
/// and wakes them.
/// </summary>
public static class Scene
{
	public static FishData Fish( string fishID )
	{
		FishData fish = ScriptableObject.CreateInstance<FishData> ();
		fish.fishID = fishID;
		return fish;
	}

	/// <summary>
	/// Wakes the managers on Application.persistentDataPath, in the world prehistoric_lake with
	/// two fish, and returns the fish.
	/// </summary>
	public static List<FishData> Load()
	{
		List<FishData> fish = new List<FishData> { Fish ( "Pike" ), Fish ( "Trout" ) };
		GameObject managers = new GameObject ( "Managers" );
		managers.SetActive ( false );
		managers.AddComponent<FishSaveManager> ();
		managers.AddComponent<WorldManager> ().Set ( "m_currentWorldClientID", "prehistoric_lake" );
		managers.AddComponent<FishManager> ().Set ( "m_allFish", fish );
		managers.AddComponent<CharacterManager> ();
		managers.SetActive ( true );
		return fish;
	}

	public static FishCaughtUI Counter( GameObject fishHeads )
	{
		GameObject counter = new GameObject ( "FishCaughtUI" );
		return counter.AddComponent<FishCaughtUI> ().Set ( "m_fillImage", counter.AddComponent<Image> () )
			.Set ( "m_textCount", counter.AddComponent<Text> () ).Set ( "m_fishHeads", fishHeads );
	}

	public static HookDive Hook()
	{
		GameObject hook = new GameObject ( "Hook" );
		hook.AddComponent<Rigidbody2D> ();
		return hook.AddComponent<HookDive> ();
	}

	/// <summary>
	/// A saved character as its prefab holds it, with a collider two units wide.
	/// </summary>
	public static SavedCharacter SavedCharacter()
	{
		GameObject saved = new GameObject ( "SavedCharacter" );
		saved.SetActive ( false );
		saved.AddComponent<Rigidbody2D> ();
		saved.AddComponent<HingeJoint2D> ();
		saved.AddComponent<BoxCollider2D> ().size = new Vector2 ( 2, 1 );
		SavedCharacter character = saved.AddComponent<SavedCharacter> ();
		saved.SetActive ( true );
		return character;
	}

	public static ABTestOptionItem OptionRow()
	{
		GameObject row = new GameObject ( "ABTestOptionItem" );
		return row.AddComponent<ABTestOptionItem> ().Set ( "m_background", row.AddComponent<Image> () )
			.Set ( "m_text", row.AddComponent<Text> () );
	}

	/// <summary>
	/// Wakes a no-ads icon with both sprites and returns its image.
	/// </summary>
	public static Image NoAdsIcon( Sprite withText, Sprite withoutText )
	{
		GameObject icon = new GameObject ( "NoAdsIcon" );
		icon.SetActive ( false );
		Image image = icon.AddComponent<Image> ();
		icon.AddComponent<NoAdsIconConfiguration> ().Set ( "m_iconImage", image )
			.Set ( "m_noAdsWithText", withText ).Set ( "m_noAdsWithoutText", withoutText );
		icon.SetActive ( true );
		return image;
	}
}
