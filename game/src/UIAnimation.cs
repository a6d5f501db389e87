using System.Collections;
using UnityEngine;

/// <summary>
/// 界面的移入移出、淡入淡出和缩放动画；同一物体上需要有 CanvasGroup
/// </summary>
public class UIAnimation : MonoBehaviour
{
    private Vector3 originalPosition;

    private void Awake()
    {
        originalPosition = transform.localPosition;
    }

    /// <summary>
    /// 从该方向 distance 远的地方移回原位
    /// </summary>
    public IEnumerator MoveInFixDistance(MoveInDerection derection, float time, float distance)
    {
        gameObject.SetActive(true);
        yield return Move(originalPosition + Offset(derection, distance), originalPosition, time);
    }

    /// <summary>
    /// 从原位向该方向移开 distance 后隐藏
    /// </summary>
    public IEnumerator MoveOutFixDistance(MoveInDerection derection, float time, float distance)
    {
        yield return Move(originalPosition, originalPosition + Offset(derection, distance), time);
        gameObject.SetActive(false);
    }

    public IEnumerator FadeIn(float time)
    {
        gameObject.SetActive(true);
        yield return Fade(0, 1, time);
    }

    public IEnumerator FadeOut(float time)
    {
        yield return Fade(1, 0, time);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 从 scale 倍缩放回原大小，再停留 stayTime 秒
    /// </summary>
    public IEnumerator ScaleToNormal(float scale, float time, float stayTime)
    {
        gameObject.SetActive(true);
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            transform.localScale = Vector3.one * Mathf.Lerp(scale, 1, t / time);
            yield return null;
        }
        transform.localScale = Vector3.one;
        yield return new WaitForSeconds(stayTime);
    }

    public void ResetAlpha()
    {
        GetComponent<CanvasGroup>().alpha = 1;
    }

    private static Vector3 Offset(MoveInDerection derection, float distance)
    {
        if (derection == MoveInDerection.从右)
        {
            return new Vector3(distance, 0, 0);
        }
        return new Vector3(0, -distance, 0);
    }

    private IEnumerator Move(Vector3 from, Vector3 to, float time)
    {
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            transform.localPosition = Vector3.Lerp(from, to, t / time);
            yield return null;
        }
        transform.localPosition = to;
    }

    private IEnumerator Fade(float from, float to, float time)
    {
        CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            canvasGroup.alpha = Mathf.Lerp(from, to, t / time);
            yield return null;
        }
        canvasGroup.alpha = to;
    }
}
