/*
 * Shows a fish-catch counter panel that counts down the fish still to catch, fills a bar as fish
 * are caught, and shows fish heads once full.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishCaughtUI : MonoBehaviour {

    [SerializeField]
    private Image m_fillImage;

    [SerializeField]
    private GameObject m_fishHeads;

    [SerializeField]
    private Text m_textCount;

    private int m_maxCount;

    /// <summary>
    /// Call this before OnFishCaught, because the bar fill divides by m_maxCount.
    /// </summary>
    public void Config(int max) {
        m_maxCount = max;
        m_textCount.text = m_maxCount.ToString();        
        m_fillImage.fillAmount = 0;
        this.Show();
        m_fishHeads.SetActive(false);
    }

    public void OnFishCaught(int catchCount, bool isFull) {
        // For example, with max 10 and 3 caught, the text shows 7 and the fill is 0.3.
        m_textCount.text = (m_maxCount - catchCount).ToString();
        m_fillImage.fillAmount = (float)catchCount / m_maxCount;
        m_fishHeads.SetActive(isFull);
    }

    public void Hide() {
        this.gameObject.SetActive(false);
    }

    public void Show() {
        this.gameObject.SetActive(true);
    }
}
