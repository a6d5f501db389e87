using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 钓鱼结果：鱼钩到底时离中心够近就算钓到
/// </summary>
public class GetFishPanel : MonoBehaviour
{
    public const float 可钓宽度 = 5f;
    public FishHook fishHook;
    public Text ResultText;
    public bool IsGetFish;

    public void CheckFishhookGetFish()
    {
        if (Mathf.Abs(fishHook.transform.localPosition.x) <= 可钓宽度)
        {
            IsGetFish = true;
        }
        ResultText.text = IsGetFish ? "钓到了" + FishingManager.Instance.CurrentFish + "！" : "鱼跑掉了……";
    }
}
