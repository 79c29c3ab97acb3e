/*
 * Data asset for one fish species that also records that fish's catches in the save data.
 */
using UnityEngine;
using Core.Utils;

[CreateAssetMenu( menuName = "FishData/Fish" )]
public class FishData : ScriptableObject
{
	public string fishID;
	public string displayName;
	public float speed;
	public Sprite seenImage;
	public Sprite unseenImage;
	public Sprite rainbowImage;
	public bool flipY;

	/// <summary>
	/// Catch flags are stored under the lowercased fishID, so IDs that differ only in letter case
	/// share one entry.
	/// </summary>
	public bool HasSeenFishBefore()
	{
		return SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT, fishID.ToLower(), false );
	}

	public void CaughtFish()
	{
		string val = fishID.ToLower();
		// Only the first ordinary catch of this fish does anything: it marks the fish as caught
		// and new, flags the current world as having a new fish, sets the trophy room entry to 1
		// and bumps the global count.
		if ( !SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT, val, false ) )
		{
			SaveDataManager.SetBool ( BucketGameplay.FISH_CAUGHT, val, true );
			SaveDataManager.SetBool ( BucketGameplay.FISH_CAUGHT_NEW, val, true );
			SaveDataManager.SetBool ( BucketGameplay.FISH_NEW, MonoSingleton<WorldManager>.Instance.GetCurrentWorldClientID(), true );
			SaveDataManager.SetInt ( BucketGameplay.TROPHY_ROOM_REWARD_COLLECTED, val, 1 );

			// Example: if 4 distinct fish were caught before, count becomes 5 and the analytics
			// event reports count 5 against the total from FishManager.
			int count = SaveDataManager.GetInt ( BucketGameplay.FISH_CAUGHT_COUNT, 0 );
			++count;
			SaveDataManager.SetInt ( BucketGameplay.FISH_CAUGHT_COUNT, count );

			Core.Analytics.Dispatcher.Param[] p = new Core.Analytics.Dispatcher.Param[]
			{
				new Core.Analytics.Dispatcher.Param( "count", count ),
				new Core.Analytics.Dispatcher.Param( "total", MonoSingleton<FishManager>.Instance.GetAllFish().Count ),
				new Core.Analytics.Dispatcher.Param( "world_id", MonoSingleton<WorldManager>.Instance.GetCurrentWorldClientID() )
			};

			Core.Analytics.Dispatcher.SendEvent ( "fish_caught", p );
		}
	}

	public void CaughtRainbowFish()
	{
		string val = fishID.ToLower();
		// Rainbow catches are tracked separately, and unlike CaughtFish they neither change the
		// caught count nor send an analytics event.
		if ( !SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT_RAINBOW, val, false ) )
		{
			SaveDataManager.SetBool ( BucketGameplay.FISH_CAUGHT_RAINBOW, val, true );
			SaveDataManager.SetBool ( BucketGameplay.FISH_CAUGHT_NEW, val, true );
			SaveDataManager.SetBool ( BucketGameplay.FISH_NEW, MonoSingleton<WorldManager>.Instance.GetCurrentWorldClientID(), true );
		}
	}

	public Sprite GetSeenImage()
	{
		return seenImage;
	}

	public Sprite GetUnseenImage()
	{
		return unseenImage;
	}

	public Sprite GetRainbowImage()
	{
		return rainbowImage;
	}
}
