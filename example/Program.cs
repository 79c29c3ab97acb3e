// The start: plays the engine's part and drives each job once, as the game's buttons and
// gameplay would. Usage: dotnet run --project example [save-folder]
using System;
using System.Collections.Generic;
using Core.Utils;
using UnityEngine;
using UnityEngine.UI;

// The folder must be set before Scene.Load, because each bucket builds its file path from
// Application.persistentDataPath every time it loads or saves.
if ( args.Length > 0 )
{
	Application.persistentDataPath = args[ 0 ];
}
Console.WriteLine ( $"Save folder: {Application.persistentDataPath}" );
// Waking the managers sets SaveDataManager.Instance, which every SaveDataManager call below goes
// through. The returned list holds Pike and then Trout.
List<FishData> fish = Scene.Load ();
FishData pike = fish[ 0 ];

Console.WriteLine ( $"Catches: pike seen before: {pike.HasSeenFishBefore ()}" );
pike.CaughtFish ();
// Only the first catch of a fish counts, as FishDataTests checks, so this second pike catch leaves
// the caught count at 1.
pike.CaughtFish ();
fish[ 1 ].CaughtFish ();
// A rainbow catch sets the rainbow flag under the key with "trout" appended to it and leaves the
// caught count unchanged.
fish[ 1 ].CaughtRainbowFish ();
Console.WriteLine ( $"Catches: pike seen now: {pike.HasSeenFishBefore ()}, rainbow trout: {SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT_RAINBOW, "trout", false )}, fish caught: {SaveDataManager.GetInt ( BucketGameplay.FISH_CAUGHT_COUNT, 0 )}" );

GameObject fishHeads = new GameObject ( "FishHeads" );
FishCaughtUI counter = Scene.Counter ( fishHeads );
// With 10 to catch, a catch of 3 leaves the text at "7" and the fill at 3 / 10 = 0.3. The fish
// heads stay hidden because the second argument is false.
counter.Config ( 10 );
counter.OnFishCaught ( 3, false );
Console.WriteLine ( $"Catch counter: {counter.GetComponent<Text> ().text} left, fill {counter.GetComponent<Image> ().fillAmount}, fish heads shown: {fishHeads.activeSelf}" );

Character diver = ScriptableObject.CreateInstance<Character> ();
diver.m_clientID = "diver";
// The handler is subscribed before Saved is called, so the event's line is printed.
GameEvents.OnCharacterSaved += character => Console.WriteLine ( $"Rescue: character-saved event for {character.m_clientID}" );
SavedCharacter saved = Scene.SavedCharacter ();
Rigidbody2D body = saved.GetComponent<Rigidbody2D> ();
// The character is parented to the hook, placed at (2, 0, 0) and made non-kinematic, as
// ComponentTests checks.
saved.AttachToHook ( Scene.Hook (), diver );
Console.WriteLine ( $"Rescue: hanging from the hook at {saved.transform.localPosition}, kinematic: {body.isKinematic}" );
saved.Saved ();
// The destroyed flag reads true because a destroyed object compares equal to null through the
// overloaded ==.
Console.WriteLine ( $"Rescue: unlocked: {SaveDataManager.GetBool ( BucketGameplay.UNLOCKED_CHARACTER_, "diver", false )}, equipped: {SaveDataManager.GetString ( BucketGameplay.EQUIPPED_CHARACTER, "none" )}, flung off at {body.velocity}, destroyed: {saved.gameObject == null}" );

ABTestOptionItem rowA = Scene.OptionRow (), rowB = Scene.OptionRow ();
// Each row's callback deselects the other row, so selecting A after B leaves A green and B white.
rowA.Initialise ( "A", code => rowB.Deselect () );
rowB.Initialise ( "B", code => rowA.Deselect () );
rowB.OnSelected ();
rowA.OnSelected ();
Console.WriteLine ( $"A/B rows: A is {rowA.GetComponent<Image> ().color}, B is {rowB.GetComponent<Image> ().color}" );

// The sprites are named so that the printout shows which one was chosen.
Image icon = Scene.NoAdsIcon ( new Sprite { name = "with text" }, new Sprite { name = "without text" } );
Console.WriteLine ( $"No-ads icon on {Application.platform}: {icon.sprite.name}" );

// This is a quarter turn about z: its half-angle is 45°, so z = w = sin 45° = √0.5. Half-way gives
// z ≈ 0.383 and w ≈ 0.924.
Quaternion quarterTurn = new Quaternion ( 0, 0, MathF.Sqrt ( 0.5f ), MathF.Sqrt ( 0.5f ) );
Console.WriteLine ( $"Slerp half-way to a quarter turn about z: {QuaternionExtension.Slerp ( Quaternion.identity, quarterTurn, 0.5f, true )}" );

UpgradeCosts costs = ScriptableObject.CreateInstance<UpgradeCosts> ();
costs.CostLevels = new[] { 100, 250 };
ReelData reel = ScriptableObject.CreateInstance<ReelData> ();
reel.ReelLevels = new[] { new ReelData.Level { Time = 2.5f, SucessPercentage = 80 } };
Console.WriteLine ( $"Tuning: upgrade level 1 costs {costs.CostLevels[ 1 ]}, reel level 0 takes {reel.ReelLevels[ 0 ].Time}s at {reel.ReelLevels[ 0 ].SucessPercentage}%" );
