/*
 * Picks the No Ads icon sprite on start-up: iPhone and macOS player builds get the sprite without
 * text, and every other platform, the editor included, gets the one with text.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoAdsIconConfiguration : Core.Utils.BaseBehaviour
{
	[SerializeField]
	private Image m_iconImage;

	[SerializeField]
	private Sprite m_noAdsWithText;

	[SerializeField]
	private Sprite m_noAdsWithoutText;

	protected override void Awake()
	{
		base.Awake ();
		if( Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer )
		{
			m_iconImage.sprite = m_noAdsWithoutText;
		}
		else
		{
		 m_iconImage.sprite = m_noAdsWithText;
		}
	}

}
