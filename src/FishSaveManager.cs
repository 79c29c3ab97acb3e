/*
 * Extends the project's save data manager with the two game buckets and a one-time data upgrade
 * step.
 */
using UnityEngine;
using Core.Utils;
using Kanga.Utils;

public class FishSaveManager : KangaSaveDataManager
{
	/// <summary>
	/// Returns the shared SaveDataManager singleton cast to this type.
	/// </summary>
	public static new FishSaveManager Instance
	{
		get
		{
			return MonoSingleton< SaveDataManager >.GetTypedInstance< FishSaveManager >();
		}
	}

	protected override void CreateBuckets()
	{
		base.CreateBuckets ();
		AddBucket ( new BucketGameplay(), false );
		AddBucket ( new BucketGoFishSubscription(), false );
	}

    protected override void ProcessUpgradeData()
    {
		// Moves an old FISH_NEW flag that was stored without a world key onto the
		// "prehistoric_lake" world entry, then clears the old flag.
		if ( GetBool ( BucketGameplay.FISH_NEW, false ))
		{
			SetBool ( BucketGameplay.FISH_NEW, false );
			SetBool ( BucketGameplay.FISH_NEW, "prehistoric_lake", true );
		}
    }
}
