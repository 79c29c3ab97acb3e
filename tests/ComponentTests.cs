/*
 * Drives the catch counter, the rescued character, the A/B option rows and the no-ads icon built
 * by Scene, and checks the state they leave. That state covers their text, images, physics bodies,
 * save data and game objects. xUnit builds a new instance for each test, so every test starts in a
 * fresh save folder.
 */
using System;
using System.IO;
using Core.Utils;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests : SceneTest
{
	[Fact]
	public void TheCatchCounterCountsDownAndFills()
	{
		GameObject fishHeads = new GameObject ( "FishHeads" );
		FishCaughtUI counter = Scene.Counter ( fishHeads );
		Text text = counter.GetComponent<Text> ();
		Image fill = counter.GetComponent<Image> ();
		// Hiding the counter first shows that Config makes it active again.
		counter.Hide ();

		counter.Config ( 10 );
		Assert.Equal ( ( "10", 0f, true, false ), ( text.text, fill.fillAmount, counter.gameObject.activeSelf, fishHeads.activeSelf ) );
		counter.OnFishCaught ( 3, false );
		// After 3 of 10 the text shows the 7 left and the fill is 3 / 10 = 0.3.
		Assert.Equal ( ( "7", 0.3f, false ), ( text.text, fill.fillAmount, fishHeads.activeSelf ) );
		counter.OnFishCaught ( 10, true );
		// With the second argument true, a count of 10 of 10 gives text "0", a full fill and the
		// fish heads shown.
		Assert.Equal ( ( "0", 1f, true ), ( text.text, fill.fillAmount, fishHeads.activeSelf ) );
		counter.Hide ();
		Assert.False ( counter.gameObject.activeSelf );
	}

	[Fact]
	public void ASavedCharacterHangsFromTheHookThenIsUnlockedEquippedAndDestroyed()
	{
		// Saved needs SaveDataManager and CharacterManager awake for unlocking and equipping.
		Scene.Load ();
		Character diver = ScriptableObject.CreateInstance<Character> ();
		diver.m_clientID = "diver";
		SavedCharacter saved = Scene.SavedCharacter ();
		Rigidbody2D body = saved.GetComponent<Rigidbody2D> ();
		HingeJoint2D hinge = saved.GetComponent<HingeJoint2D> ();
		Assert.True ( body.isKinematic );
		Assert.False ( hinge.enabled );

		HookDive hook = Scene.Hook ();
		saved.AttachToHook ( hook, diver );
		Assert.Same ( hook.transform, saved.transform.parent );
		// The expected x of 2 matches the two-unit collider width that Scene gives the prefab.
		Assert.Equal ( new Vector3 ( 2, 0, 0 ), saved.transform.localPosition );
		Assert.True ( hinge.enabled );
		Assert.Same ( hook.GetRigidBody (), hinge.connectedBody );
		Assert.False ( body.isKinematic );

		// Starting at -1 tells an event that sends 0 apart from no event at all.
		int counted = -1;
		Character savedEvent = null;
		GameEvents.OnFinishedCountingFish += count => counted = count;
		GameEvents.OnCharacterSaved += character => savedEvent = character;
		StringWriter log = new StringWriter ();
		// Debug.Log writes to the console, so redirecting it captures the analytics line that
		// Dispatcher sends.
		Console.SetOut ( log );
		saved.Saved ();
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.UNLOCKED_CHARACTER_, "diver", false ) );
		Assert.Equal ( "diver", SaveDataManager.GetString ( BucketGameplay.EQUIPPED_CHARACTER, "" ) );
		Assert.Equal ( "character_unlocked character_id=diver", log.ToString ().Trim () );
		Assert.False ( saved.GetComponent<BoxCollider2D> ().enabled || hinge.enabled );
		Assert.Equal ( ( 0, diver ), ( counted, savedEvent ) );
		// Compares equal to null only once Destroy has marked the object.
		Assert.True ( saved.gameObject == null );
	}

	[Fact]
	public void AnOptionRowShowsItsCodeAndTurnsGreenWhenSelected()
	{
		ABTestOptionItem row = Scene.OptionRow ();
		string selected = null;
		row.Initialise ( "B", code => selected = code );
		Assert.Equal ( "B", row.GetComponent<Text> ().text );

		row.OnSelected ();
		Assert.Equal ( "B", selected );
		Assert.Equal ( Color.green, row.GetComponent<Image> ().color );
		row.Deselect ();
		Assert.Equal ( Color.white, row.GetComponent<Image> ().color );
	}

	[Theory]
	[InlineData ( RuntimePlatform.IPhonePlayer, false )]
	[InlineData ( RuntimePlatform.OSXPlayer, false )]
	[InlineData ( RuntimePlatform.Android, true )]
	public void TheNoAdsIconHasTextExceptOnIPhoneAndMac( RuntimePlatform platform, bool withText )
	{
		// The platform is a settable static, so it is put back afterwards for later tests that
		// read it.
		RuntimePlatform machine = Application.platform;
		Application.platform = platform;
		Sprite textSprite = new Sprite (), plainSprite = new Sprite ();
		Assert.Same ( withText ? textSprite : plainSprite, Scene.NoAdsIcon ( textSprite, plainSprite ).sprite );
		Application.platform = machine;
	}
}
