/*
 * Defines a save bucket with one key, a count of casts since something was last shown
 * automatically, and registers it under the name "BucketGoFishSubscription".
 */
using System.Collections.Generic;
using UnityEngine;
using Core.Utils;

public class BucketGoFishSubscription : BucketBase
{
	private const string BUCKET_KEY = "BucketGoFishSubscription";

	public static string TOTAL_CASTS_SINCE_LAST_SHOWN_AUTO = "TOTAL_CASTS_SINCE_LAST_SHOWN_AUTO" ;
	public override string GetBucketKey()
	{
		return BUCKET_KEY;
	}

	public override void AddKeys( Dictionary<string, BucketBase > keyBucketDict )
	{
		base.AddKeys ( keyBucketDict  );

		keyBucketDict.Add ( BucketGoFishSubscription.TOTAL_CASTS_SINCE_LAST_SHOWN_AUTO, this );
	}
}
