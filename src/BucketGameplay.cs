/*
 * Declares the save keys for gameplay progress and registers each one against this bucket, so the
 * save system can route a key to the bucket named "Gameplay". Callers such as FishData pass these
 * constants to SaveDataManager, some alone and some together with a second per-item key such as a
 * lowercased fish ID or a world client ID.
 */
using System.Collections.Generic;
using UnityEngine;
using Core.Utils;

public class BucketGameplay : BucketBase
{
	/// <summary>
	/// Returned by GetBucketKey as this bucket's name; changing it changes where every gameplay key
	/// is filed.
	/// </summary>
	private const string BUCKET_KEY = "Gameplay";

	/// <summary>
	/// Several keys take a second per-item key: in FishData, FISH_CAUGHT and FISH_CAUGHT_RAINBOW
	/// take a lowercased fish ID and FISH_NEW takes a world client ID, while FISH_CAUGHT_COUNT is
	/// read and written alone.
	/// </summary>
	public static string FISH_CAUGHT = "fish_caught_";
	public static string FISH_CAUGHT_COUNT = "fish_caught_count";
	public static string FISH_CAUGHT_RAINBOW = "fish_rainbow_caught_";
	public static string FISH_CAUGHT_NEW = "fish_caught_new_";
	public static string FISH_NEW = "fish_new_";
	public static string CASH_AMMOUNT = "cash_ammount";
	public static string REELINGS_COMPLETED = "reelings_completed";
	public static string CAST_COUNT = "cast_count";
	public static string DOUBLE_REVENUE_PRESSED = "double_revenue_pressed";
	public static string DOUBLE_REVENUE_POPUP_COUNT = "double_revenue_popup_count";
	public static string FTUE_COUNT = "ftue_count";
	public static string CURRENT_WORLD_CLIENT_ID = "current_world_client_id";
	public const string BOOST = "boost";
	public const string NET = "net";
	public const string IDLE = "idle";
	public const string UNLOCKED_PREHISTORIC_LAKE = "unlocked_prehistoric_lake";
	public const string TIME_BANK = "time_bank";
	public const string HAS_SEEN_TROPHY_ROOM_FTUE = "has_seen_trophy_room_ftue";
	public const string TROPHY_ROOM_REWARD_COLLECTED = "trophy_room_reward_collected";
	public const string VISITED_PREHISTORIC_WORLD = "visited_prehistoric_world";
    public const string EQUIPPED_CHARACTER = "equipped_character";
    public const string UNLOCKED_CHARACTER_ = "unlocked_character_";

    public override string GetBucketKey()
	{
		return BUCKET_KEY;
	}

	public override void AddKeys( Dictionary<string, BucketBase > keyBucketDict )
	{
		// The base keys are added first. Dictionary.Add throws ArgumentException on a key that is
		// already present, so each key string here must differ from the base keys and from the
		// keys of every other bucket added to the same dictionary.
		base.AddKeys ( keyBucketDict  );

		keyBucketDict.Add ( BucketGameplay.FISH_CAUGHT, this );
		keyBucketDict.Add ( BucketGameplay.FISH_CAUGHT_COUNT, this );
		keyBucketDict.Add ( BucketGameplay.FISH_CAUGHT_RAINBOW, this );
		keyBucketDict.Add ( BucketGameplay.FISH_CAUGHT_NEW, this );
		keyBucketDict.Add ( BucketGameplay.FISH_NEW, this );
		keyBucketDict.Add ( BucketGameplay.CASH_AMMOUNT, this );
		keyBucketDict.Add ( BucketGameplay.REELINGS_COMPLETED, this );
		keyBucketDict.Add ( BucketGameplay.CAST_COUNT, this );
		keyBucketDict.Add ( BucketGameplay.DOUBLE_REVENUE_PRESSED, this );
		keyBucketDict.Add ( BucketGameplay.DOUBLE_REVENUE_POPUP_COUNT, this );
		keyBucketDict.Add ( BucketGameplay.FTUE_COUNT, this );
		keyBucketDict.Add ( BucketGameplay.CURRENT_WORLD_CLIENT_ID, this );

		// The const keys below are registered the same way as the static fields above, and the
		// same no-duplicate rule applies to them.
		keyBucketDict.Add ( BucketGameplay.BOOST, this );
		keyBucketDict.Add ( BucketGameplay.NET, this );
		keyBucketDict.Add ( BucketGameplay.IDLE, this );
		keyBucketDict.Add ( BucketGameplay.UNLOCKED_PREHISTORIC_LAKE, this );
		keyBucketDict.Add ( BucketGameplay.TIME_BANK, this );
		keyBucketDict.Add ( BucketGameplay.HAS_SEEN_TROPHY_ROOM_FTUE, this );
		keyBucketDict.Add ( BucketGameplay.TROPHY_ROOM_REWARD_COLLECTED, this );
		keyBucketDict.Add ( BucketGameplay.VISITED_PREHISTORIC_WORLD, this );
        keyBucketDict.Add ( BucketGameplay.EQUIPPED_CHARACTER, this );
        keyBucketDict.Add ( BucketGameplay.UNLOCKED_CHARACTER_, this );
    }
}
