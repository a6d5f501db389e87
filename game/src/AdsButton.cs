using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button that bobs in place and opens the rewarded ad matching adsType.
/// </summary>
public class AdsButton : MonoBehaviour
{
    private float time = 0;
    public bool isAutoMoving = false;
    public AdsType adsType;
    private float floattingSpeed = 0.003f;
    private float floattingPeriod = 0.3f;
    bool isUP = true;
    void Update()
    {
        if (isAutoMoving)
        {
            if (isUP)
            {
                // Translate moves a fixed step per frame, not per second, so the bob distance
                // depends on frame rate.
                transform.Translate(Vector2.up * floattingSpeed);
            }
            else
            {
                transform.Translate(Vector2.down * floattingSpeed);
            }
            time += Time.deltaTime;
            // Direction flips every 0.3 s of accumulated time, giving a bounce of equal up and
            // down steps.
            if (time >= floattingPeriod)
            {
                time = 0;
                isUP = !isUP;
            }
        }

    }
    public void ClickAdsBtn()
    {
        switch (adsType)
        {
            case AdsType.获得体力:
                AdManager.Instance.ShowActionpointRewardAd();
                break;
            case AdsType.获得生长值:
                break;
            case AdsType.直接获得鱼:
                break;
            default:
                break;
        }
    }
}
