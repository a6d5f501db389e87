using UnityEngine;

/// <summary>
/// Casting step of fishing: the strength bar frame at the click decides the catch quality.
/// </summary>
public class BeforeFishing : MonoBehaviour
{
    public Animator StrengthBar;
    public GameObject CastingAni;
    public GameObject StandingAni;
    public UIAnimation ShowResultText;
    public GameObject TipText;
    bool IsReadyToClick = false;
    public FishingPanel fishingPanel;

    private void Update()
    {
        // The flag is cleared after the first press so holding the button casts once.
        if (IsReadyToClick)
        {
            if (Input.GetMouseButton(0))
            {
                ClickThis();
                IsReadyToClick = false;
            }
        }
    }

    public void Begging()
    {
        IsReadyToClick = true;
        StrengthBar.gameObject.SetActive(true);
        TipText.SetActive(true);
    }

    public void ClickThis()
    {
        SoundManager.Instance.PlaySound("抛竿", 1f);
        // Freezing the animator keeps the frame the player stopped on.
        StrengthBar.speed = 0;
        // Reads the number from the current sprite name, so bar sprites must be named "scrollbar"
        // plus a number; any other name throws on parse.
        int No = int.Parse(StrengthBar.GetComponent<UnityEngine.UI.Image>().sprite.name.Replace("scrollbar", ""));
        StandingAni.gameObject.SetActive(false);
        CastingAni.gameObject.SetActive(true);
        TipText.SetActive(false);
        FishingStrength fishingStrength;
        // Frame 20 is best (1); 18-19 give 0.7, 14-17 give 0.5, and everything else, including
        // frames above 20, gives 0.3.
        if (No == 20)
        {
            ShowResultText.GetComponent<UnityEngine.UI.Text>().text = "超完美！";
            fishingStrength = FishingStrength.超完美;
            FishingManager.Instance.GenerateCurrentFish(1);
        }
        else if (No > 17 && No <= 19)
        {
            ShowResultText.GetComponent<UnityEngine.UI.Text>().text = "还不错！";
            fishingStrength = FishingStrength.还不错;
            FishingManager.Instance.GenerateCurrentFish(0.7f);
        }
        else if (No > 13 && No <= 17)
        {
            ShowResultText.GetComponent<UnityEngine.UI.Text>().text = "一般般！";
            fishingStrength = FishingStrength.一般般;
            FishingManager.Instance.GenerateCurrentFish(0.5f);
        }
        else
        {
            ShowResultText.GetComponent<UnityEngine.UI.Text>().text = "不给力！";
            fishingStrength = FishingStrength.不给力;
            FishingManager.Instance.GenerateCurrentFish(0.3f);
        }
        StartCoroutine(ShowResultText.ScaleToNormal(1.5f, 0.3f, 0.3f));
        fishingPanel.StartFishing3(fishingStrength);
    }

}
