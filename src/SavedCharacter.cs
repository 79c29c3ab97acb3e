/*
 * Controls a rescued character hanging from the dive hook. It stays kinematic until AttachToHook
 * hinges it to the hook, and Saved records the unlock, flings it free and destroys it five seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Core.Utils;

public class SavedCharacter : MonoBehaviour
{
	private HingeJoint2D m_hinge;
	private BoxCollider2D m_collider;
	private Rigidbody2D m_body;
	private Character m_character;

	void Awake()
	{
		m_body = GetComponent<Rigidbody2D> ();
		m_hinge = GetComponent<HingeJoint2D> ();
		m_collider = GetComponent<BoxCollider2D> ();

		// Until the character is attached, the hinge is off and the body is kinematic, so physics
		// does not move it.
		m_hinge.enabled = false;
		m_body.isKinematic = true;

	}

	public void AttachToHook(
		HookDive hook,
		Character character )
	{
		transform.SetParent (hook.transform, true);
		// Places the character one collider width to the hook's right, in the hook's local space.
		transform.localPosition = Vector3.right * m_collider.size.x;

		m_hinge.enabled = true;
		m_body.isKinematic = false;

		m_hinge.connectedBody = hook.GetRigidBody ();

		m_character = character;
	}

	/// <summary>
	/// AttachToHook must be called first, because m_character is only set there.
	/// </summary>
	public void Saved()
	{
		Core.Analytics.Dispatcher.SendEvent( "character_unlocked"
			, "character_id", m_character.m_clientID );

		SaveDataManager.SetBool ( BucketGameplay.UNLOCKED_CHARACTER_ , m_character.m_clientID, true );

		// Turning off the collider and hinge frees the body from the hook before the torque and
		// force fling it away.
		m_collider.enabled = false;
		m_hinge.enabled = false;

		m_body.AddTorque (75);
		m_body.AddForce (new Vector2(-200,400 ) );

		GameEvents.SendFinishedCountingFishEvent ( 0 );

		MonoSingleton<CharacterManager>.Instance.CharacterSaved(m_character);

		GameEvents.SendCharacterSavedEvent( m_character );

		StartCoroutine (DelayToDestroy ());
	}

	IEnumerator DelayToDestroy()
	{
		yield return new WaitForSeconds ( 5 );
		Destroy ( this.gameObject );
	}
}
