namespace Core.Utils
{
	/// <summary>
	/// The one instance of T, set when it wakes.
	/// </summary>
	public class MonoSingleton<T> : BaseBehaviour where T : MonoSingleton<T>
	{
		public static T Instance { get; private set; }

		public static TYPE GetTypedInstance<TYPE>() where TYPE : T
		{
			return (TYPE)Instance;
		}

		protected override void Awake()
		{
			base.Awake ();
			Instance = (T)this;
		}
	}
}
