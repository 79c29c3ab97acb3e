// Plain stand-in for the analytics service: each event is written to the log with its values.
using System.Linq;
using UnityEngine;

namespace Core.Analytics
{
	public static class Dispatcher
	{
		public record struct Param( string name, object value );

		public static void SendEvent( string eventName, params Param[] parameters )
		{
			Debug.Log ( eventName + string.Concat ( parameters.Select ( p => $" {p.name}={p.value}" ) ) );
		}

		public static void SendEvent( string eventName, string paramName, object value )
		{
			SendEvent ( eventName, new Param ( paramName, value ) );
		}
	}
}
