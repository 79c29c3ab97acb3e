/*
 * Checks how save keys are routed to bucket files, how values survive a reload and how data is
 * upgraded on waking, each in a fresh folder. A second Scene.Load plays the part of a restart. New
 * managers wake, Instance is replaced and every bucket reloads its file.
 */
using System;
using System.IO;
using Core.Utils;
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
	/// <summary>
	/// Adds the gameplay bucket again on top of FishSaveManager's buckets, so that its keys are
	/// registered twice.
	/// </summary>
	private class TwiceSaveManager : FishSaveManager
	{
		protected override void CreateBuckets()
		{
			base.CreateBuckets ();
			AddBucket ( new BucketGameplay (), false );
		}
	}

	[Fact]
	public void ValuesGoToTheirBucketsFilesAndComeBackAfterARestart()
	{
		Scene.Load ();
		SaveDataManager.SetInt ( BucketGameplay.CAST_COUNT, 3 );
		SaveDataManager.SetBool ( BucketGameplay.FISH_CAUGHT, "pike", true );
		SaveDataManager.SetInt ( BucketGoFishSubscription.TOTAL_CASTS_SINCE_LAST_SHOWN_AUTO, 5 );
		// No bucket registers this key, so it goes to the default bucket, which writes
		// Default.json.
		SaveDataManager.SetString ( "unregistered", "value" );

		Assert.Contains ( "fish_caught_pike", File.ReadAllText ( Path.Combine ( m_folder, "Gameplay.json" ) ) );
		Assert.Contains ( "TOTAL_CASTS", File.ReadAllText ( Path.Combine ( m_folder, "BucketGoFishSubscription.json" ) ) );
		Assert.Equal ( "{\"unregistered\":\"value\"}", File.ReadAllText ( Path.Combine ( m_folder, "Default.json" ) ) );

		Scene.Load ();
		Assert.Equal ( 3, SaveDataManager.GetInt ( BucketGameplay.CAST_COUNT, 0 ) );
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_CAUGHT, "pike", false ) );
		Assert.Equal ( 5, SaveDataManager.GetInt ( BucketGoFishSubscription.TOTAL_CASTS_SINCE_LAST_SHOWN_AUTO, 0 ) );
		Assert.Equal ( "value", SaveDataManager.GetString ( "unregistered", "" ) );
	}

	[Fact]
	public void AKeyRegisteredTwiceThrowsOnWaking()
	{
		// An object that is already active wakes each added component at once, so the exception
		// comes out of AddComponent. DoNotWrapExceptions keeps it an ArgumentException instead of
		// a TargetInvocationException.
		Assert.Throws<ArgumentException> ( () => new GameObject ( "Managers" ).AddComponent<TwiceSaveManager> () );
	}

	[Fact]
	public void TheOldNewFishFlagBecomesPrehistoricLakesOnWaking()
	{
		Scene.Load ();
		SaveDataManager.SetBool ( BucketGameplay.FISH_NEW, true );
		Scene.Load ();
		// Reading false despite a default of true shows that the plain key was stored as false,
		// not removed.
		Assert.False ( SaveDataManager.GetBool ( BucketGameplay.FISH_NEW, true ) );
		Assert.True ( SaveDataManager.GetBool ( BucketGameplay.FISH_NEW, "prehistoric_lake", false ) );
	}
}
