/*
 * Returns the hook's own Rigidbody2D, looking it up on each call.
 */
using UnityEngine;

public class HookDive : MonoBehaviour
{
	public Rigidbody2D GetRigidBody()
	{
		return GetComponent<Rigidbody2D> ();
	}
}
