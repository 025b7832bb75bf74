/*
 * Fills a progress bar toward the share of cards reached. Init sets the target and turns on both
 * the bar and this component. Update moves fillAmount toward the target by fillSpeed per second.
 * Disabling the component empties and hides the bar.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 蚕宝宝进度条：按识别到的卡片序号显示成长进度
/// </summary>
public class CanBaoBaoControl : MonoBehaviour
{
    public Image progressBar;
    public float fillSpeed = 0.5f;
    private float targetFill = 0;

    /// <summary>
    /// 显示进度：共 count 张卡片，当前是第 recIndex 张（从 0 开始）
    /// </summary>
    public void Init(int count, int recIndex)
    {
        // For example, count 4 and recIndex 1 give 2/4 = 0.5, and any count of 0 or less gives 0.
        targetFill = count > 0 ? Mathf.Clamp01((recIndex + 1) / (float)count) : 0;
        if (progressBar != null)
        {
            progressBar.gameObject.SetActive(true);
        }
        enabled = true;
    }

    void Update()
    {
        if (progressBar != null)
        {
            progressBar.fillAmount = Mathf.MoveTowards(progressBar.fillAmount, targetFill, fillSpeed * Time.deltaTime);
        }
    }

    void OnDisable()
    {
        if (progressBar != null)
        {
            progressBar.fillAmount = 0;
            progressBar.gameObject.SetActive(false);
        }
    }
}
