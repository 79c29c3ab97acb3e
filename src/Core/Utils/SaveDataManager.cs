/*
 * Keeps typed save values as strings in buckets, one file per bucket. On waking it sets Instance,
 * builds its buckets and then runs upgrade processing, so an upgrade in ProcessUpgradeData can
 * read every bucket. Subclasses supply their own buckets and upgrades by overriding these two
 * hooks. Bools and ints are written with ToString and read back with Parse, so a stored text that
 * is not a bool or an int throws on reading.
 */
using System.Collections.Generic;

namespace Core.Utils
{
	/// <summary>
	/// Routes each key to the bucket that registered it, or to the default bucket. An id is
	/// appended to its key, and the key alone chooses the bucket.
	/// </summary>
	public class SaveDataManager : MonoSingleton<SaveDataManager>
	{
		/// <summary>
		/// Filled by each bucket's AddKeys. Any key missing from it goes to the default bucket.
		/// </summary>
		private Dictionary<string, BucketBase> m_keyBucketDict = new Dictionary<string, BucketBase> ();
		private BucketBase m_defaultBucket;

		protected override void Awake()
		{
			base.Awake ();
			CreateBuckets ();
			ProcessUpgradeData ();
		}

		protected virtual void CreateBuckets()
		{
			AddBucket ( new BucketBase (), true );
		}

		protected virtual void ProcessUpgradeData()
		{
		}

		protected void AddBucket( BucketBase bucket, bool isDefault )
		{
			bucket.AddKeys ( m_keyBucketDict );
			// The bucket loads after it has registered its keys, reading its file from the folder
			// in use at this moment.
			bucket.Load ();
			if ( isDefault )
			{
				m_defaultBucket = bucket;
			}
		}

		private static BucketBase GetBucket( string key )
		{
			// Every static accessor comes through here via Instance, so any get or set made before
			// a SaveDataManager has woken throws a NullReferenceException.
			return Instance.m_keyBucketDict.GetValueOrDefault ( key, Instance.m_defaultBucket );
		}

		public static string GetString( string key, string defaultValue )
		{
			return GetBucket ( key ).Get ( key, defaultValue );
		}

		public static void SetString( string key, string value )
		{
			GetBucket ( key ).Set ( key, value );
		}

		public static bool GetBool( string key, bool defaultValue )
		{
			return GetBool ( key, "", defaultValue );
		}

		public static bool GetBool( string key, string id, bool defaultValue )
		{
			// For example, GetBool(FISH_CAUGHT_RAINBOW, "trout", false) reads the rainbow key with
			// "trout" appended, from the bucket chosen by the rainbow key alone. When that value
			// is missing it parses "False".
			return bool.Parse ( GetBucket ( key ).Get ( key + id, defaultValue.ToString () ) );
		}

		public static void SetBool( string key, bool value )
		{
			SetBool ( key, "", value );
		}

		public static void SetBool( string key, string id, bool value )
		{
			GetBucket ( key ).Set ( key + id, value.ToString () );
		}

		public static int GetInt( string key, int defaultValue )
		{
			return GetInt ( key, "", defaultValue );
		}

		public static int GetInt( string key, string id, int defaultValue )
		{
			return int.Parse ( GetBucket ( key ).Get ( key + id, defaultValue.ToString () ) );
		}

		public static void SetInt( string key, int value )
		{
			SetInt ( key, "", value );
		}

		public static void SetInt( string key, string id, int value )
		{
			GetBucket ( key ).Set ( key + id, value.ToString () );
		}
	}
}
