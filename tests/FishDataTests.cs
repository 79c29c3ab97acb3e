/*
 * Checks what catching a fish writes through SaveDataManager. That covers the caught, new-fish and
 * trophy values, keyed by the lower-case fish id and the world id, along with the caught count and
 * the analytics line. Each test wakes the managers with Scene.Load in its own fresh folder.
 */
using System;
using System.IO;
using Core.Utils;
using UnityEngine;
using Xunit;

public class FishDataTests : SceneTest
{
	[Fact]
	public void OnlyTheFirstCatchOfAFishCountsWhateverItsCase()
	{
		FishData pike = Scene.Load ()[ 0 ];
		StringWriter log = new StringWriter ();
		// The console is captured after Load, so only lines written by the catch are checked.
		Console.SetOut ( log );

		Assert.False ( pike.HasSeenFishBefore () );
		pike.CaughtFish ();
		Assert.True ( pike.HasSeenFishBefore () );
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT_NEW, "pike", false ) );
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_NEW, "prehistoric_lake", false ) );
		Assert.Equal ( 1, SaveDataManager.GetInt ( BucketGameplay.TROPHY_ROOM_REWARD_COLLECTED, "pike", 0 ) );
		// The count key lands in Gameplay.json, the file of the bucket that registers it.
		Assert.Contains ( "fish_caught_count", File.ReadAllText ( Path.Combine ( m_folder, "Gameplay.json" ) ) );
		Assert.Equal ( 1, SaveDataManager.GetInt ( BucketGameplay.FISH_CAUGHT_COUNT, 0 ) );
		// total=2 matches the two fish that Scene.Load gives FishManager, and the world id comes
		// from WorldManager.
		Assert.Equal ( "fish_caught count=1 total=2 world_id=prehistoric_lake", log.ToString ().Trim () );

		// A new fish with the lower-case id "pike" counts as the pike already caught, so the count
		// stays 1 and no second line is logged.
		Scene.Fish ( "pike" ).CaughtFish ();
		Assert.Equal ( 1, SaveDataManager.GetInt ( BucketGameplay.FISH_CAUGHT_COUNT, 0 ) );
		Assert.Single ( log.ToString ().Trim ().Split ( '\n' ) );
	}

	[Fact]
	public void ARainbowCatchSetsItsOwnFlagsAndLeavesTheCount()
	{
		FishData trout = Scene.Load ()[ 1 ];
		trout.CaughtRainbowFish ();
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT_RAINBOW, "trout", false ) );
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT_NEW, "trout", false ) );
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_NEW, "prehistoric_lake", false ) );
		// A rainbow catch alone does not mark the fish as seen and does not add to the count.
		Assert.False ( trout.HasSeenFishBefore () );
		Assert.Equal ( 0, SaveDataManager.GetInt ( BucketGameplay.FISH_CAUGHT_COUNT, 0 ) );
	}

	[Fact]
	public void DataAssetsHoldTheirValues()
	{
		FishData fish = ScriptableObject.CreateInstance<FishData> ();
		fish.seenImage = new Sprite ();
		fish.unseenImage = new Sprite ();
		fish.rainbowImage = new Sprite ();
		Assert.Same ( fish.seenImage, fish.GetSeenImage () );
		Assert.Same ( fish.unseenImage, fish.GetUnseenImage () );
		Assert.Same ( fish.rainbowImage, fish.GetRainbowImage () );

		ReelData reel = ScriptableObject.CreateInstance<ReelData> ();
		reel.ReelLevels = new[] { new ReelData.Level { Time = 2, SucessPercentage = 80 } };
		UpgradeCosts costs = ScriptableObject.CreateInstance<UpgradeCosts> ();
		costs.CostLevels = new[] { 100, 250 };
		Assert.Equal ( 80, reel.ReelLevels[ 0 ].SucessPercentage );
		Assert.Equal ( 250, costs.CostLevels[ 1 ] );
	}
}
