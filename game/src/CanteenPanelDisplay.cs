using UnityEngine;

/// <summary>
/// Canteen panel; closing hands back unused cooking items before it goes.
/// </summary>
public class CanteenPanelDisplay : MonoBehaviour,IUIPanelOperater
{
    public UIAnimation FoodBox;
    public UIAnimation Inventory;
    public void ShowCanteenDisplay(CookingMode cookingMode)
    {
        FoodBox.GetComponent<FoodBox>().ReSetFoodBox(cookingMode);
        SoundManager.Instance.PlaySound("出现声", 0.5f);
        StartCoroutine(FoodBox.MoveInFixDistance(MoveInDerection.从下, 0.2f, 200));
        StartCoroutine(Inventory.MoveInFixDistance(MoveInDerection.从右, 0.2f, 200));
    }

    public  void CloseAndDestroy()
    {
        // Materials are returned before the fade so items placed in the box are not lost with the
        // destroyed panel.
        FoodBox.GetComponent<FoodBox>().ReturnAllCookingMetial();
       StartCoroutine( FoodBox.FadeOut(0.3f));
        StartCoroutine(Inventory.FadeOut(0.3f));
        // The 0.3 s delay matches the fade-out length, so destruction waits for the fade to end.
        Invoke("DestroyThis",0.3f);
    }
    void DestroyThis()
    {
        DestroyImmediate(gameObject);
    }
}
