/*
 * Gives derived behaviours a virtual, empty Awake, which they extend by calling base.Awake.
 */
using UnityEngine;

namespace Core.Utils
{
	public class BaseBehaviour : MonoBehaviour
	{
		protected virtual void Awake()
		{
		}
	}
}
