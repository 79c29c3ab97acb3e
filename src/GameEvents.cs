/// <summary>
/// Static game events, each raised through its Send method. A Send with no subscribers does
/// nothing, because the invoke is null-conditional.
/// </summary>
public static class GameEvents
{
	public static event System.Action< int > OnFinishedCountingFish;
	public static event System.Action< Character > OnCharacterSaved;

	public static void SendFinishedCountingFishEvent( int count )
	{
		OnFinishedCountingFish?.Invoke ( count );
	}

	public static void SendCharacterSavedEvent( Character character )
	{
		OnCharacterSaved?.Invoke ( character );
	}
}
