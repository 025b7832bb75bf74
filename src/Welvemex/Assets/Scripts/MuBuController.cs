/*
 * Opens and closes two panels by tweening their local positions with DOTween: Awake records the
 * starting positions as the closed ones, and OpenMubu and CloseMubu move both panels over Speed
 * seconds.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 幕布：左右两片幕布向两侧拉开或合上
/// </summary>
public class MuBuController : MonoBehaviour
{
    public RectTransform LeftMubu;
    public RectTransform RightMubu;
    public Vector3 LeftOpenPos;//左幕布拉开后的位置
    public Vector3 RightOpenPos;//右幕布拉开后的位置
    public float Speed = 1;//拉开或合上所用时间

    private Vector3 leftClosePos;
    private Vector3 rightClosePos;

    void Awake()
    {
        // Has to run before any opening, since CloseMubu returns to exactly these recorded
        // positions.
        leftClosePos = LeftMubu.localPosition;
        rightClosePos = RightMubu.localPosition;
    }

    public void OpenMubu()
    {
        LeftMubu.DOLocalMove(LeftOpenPos, Speed);
        RightMubu.DOLocalMove(RightOpenPos, Speed);
    }

    public void CloseMubu()
    {
        LeftMubu.DOLocalMove(leftClosePos, Speed);
        RightMubu.DOLocalMove(rightClosePos, Speed);
    }
}
