using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Core.Utils
{
	/// <summary>
	/// Holds the values of the keys routed to it, kept in one file named after its bucket key. A
	/// plain BucketBase is the default bucket.
	/// </summary>
	public class BucketBase
	{
		private Dictionary<string, string> m_values = new Dictionary<string, string> ();

		public virtual string GetBucketKey()
		{
			return "Default";
		}

		public virtual void AddKeys( Dictionary<string, BucketBase > keyBucketDict )
		{
		}

		private string GetPath()
		{
			return Path.Combine ( Application.persistentDataPath, GetBucketKey () + ".json" );
		}

		public void Load()
		{
			if ( File.Exists ( GetPath () ) )
			{
				m_values = JsonSerializer.Deserialize<Dictionary<string, string>> ( File.ReadAllText ( GetPath () ) );
			}
		}

		public string Get( string key, string defaultValue )
		{
			return m_values.TryGetValue ( key, out string value ) ? value : defaultValue;
		}

		public void Set( string key, string value )
		{
			m_values[ key ] = value;
			Directory.CreateDirectory ( Application.persistentDataPath );
			File.WriteAllText ( GetPath (), JsonSerializer.Serialize ( m_values ) );
		}
	}
}
