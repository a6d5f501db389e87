/*
 * Represents one clickable farm plot. It shows the crop at PosNum or an empty bed, and while an
 * operation is running it may be armed by ActiveThis. A click on an armed plot runs DoOperation,
 * which charges stamina, changes the crop or FarmManager's list, refreshes the display and plays
 * the effect; success is reported to FarmPanel's counters. A click while no operation runs shows
 * the crop's status in a dialogue. Clearing instead goes through FarmPanel's confirm panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FarmVegetableDisplay : MonoBehaviour, IPointerClickHandler
{
    public GameObject Water;

    public UIAnimation SelectCircle;

    public Image FarmProduceImg;

    public int PosNum;

    /// <summary>
    /// True while an operation session runs, from ActiveThis until NagtiveThis; it decides whether
    /// a click operates or only shows status.
    /// </summary>
    [HideInInspector]
    public bool IsSelectVegetable = false;
    /// <summary>
    /// True when this plot qualifies for the current operation; a plot that is in a session but
    /// does not qualify ignores clicks.
    /// </summary>
    [HideInInspector]
    public bool IsActive = false;
    /// <summary>
    /// Tracks whether a crop is shown: SetEmpty sets it and UpdateDisplay clears it. Sowing and
    /// clearing test this flag instead of CurrentVegetable.
    /// </summary>
    [HideInInspector]
    public bool IsEmpty = false;

    public FarmVegetable CurrentVegetable;
    public GameObject Fetilize;

    /// <summary>
    /// Copied in ActiveThis and kept after the session ends, so DoOperation and ShowOperationAni
    /// use the last armed operation.
    /// </summary>
    FarmOperationType CurrentOperation;
    public FarmPanel farmPanel;

    public Transform AnimationPos;

    public GameObject SeedingAniPrefabs;
    public GameObject WateringAniPrefabs;
    public GameObject WipeOutAniPrefabs;
    public GameObject HavestAniPrefabs;
    public GameObject FertilizeAniPrefabs;
    /// <summary>
    /// 设置为空
    /// </summary>
    public void SetEmpty()
    {
        // Emptying also disarms the plot, since IsActive is cleared along with the crop.
        CurrentVegetable = null;
        Water.SetActive(false);
        Fetilize.SetActive(false);
        IsActive = false;
        IsEmpty = true;
        SelectCircle.gameObject.SetActive(false);
        FarmProduceImg.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置农作物
    /// </summary>
    public void SetVegetableDisplay(FarmVegetable farmVegetable)
    {
        CurrentVegetable = farmVegetable;
        UpdateDisplay();
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public void UpdateDisplay()
    {
        // CurrentVegetable is dereferenced here, so this must only be called after a crop is set.
        if (CurrentVegetable.isWatering)
        {
            Water.SetActive(true);
        }
        else
        {
            Water.SetActive(false);
        }
        if (CurrentVegetable.isFetilizered)
        {
            Fetilize.SetActive(true);
        }
        else
        {
            Fetilize.SetActive(false);
        }

        // Redrawing disarms the plot, so after one operation the same plot cannot be used again in
        // that session until it is rearmed.
        IsActive = false;
        IsEmpty = false;
        SelectCircle.gameObject.SetActive(false);
        FarmProduceImg.gameObject.SetActive(true);
        // The sprite is loaded from Resources by the crop name followed by the growStat number;
        // for example, a crop whose growStat value is 2 uses its name plus 2.
        FarmProduceImg.sprite = Resources.Load<Sprite>("ArtsResources/Farm/" + CurrentVegetable.TargetVegetable + ((int)CurrentVegetable.growStat).ToString());
    }

    /// <summary>
    /// 可以被选中操作
    /// </summary>
    public void ActiveThis(FarmOperationType farmOperationType)
    {
        // Every plot enters the session, but only those that meet the operation's rule are armed
        // and get the selection circle.
        CurrentOperation = farmOperationType;
        IsSelectVegetable = true;

        switch (farmOperationType)
        {
            case FarmOperationType.浇水:
                    // Watering needs a crop that has not been watered since the last day tick.
                    if (CurrentVegetable !=null && !CurrentVegetable.isWatering)
                    {
                        IsActive = true;
                        SelectCircle.gameObject.SetActive(true);
                        SelectCircle.ResetAlpha();
                    }
                break;
            case FarmOperationType.播种:
                if(IsEmpty)
                {
                    IsActive = true;
                    SelectCircle.gameObject.SetActive(true);
                    SelectCircle.ResetAlpha();
                }
                break;
            case FarmOperationType.施肥:
                // Fertiliser is accepted only during 种子期 and only once per crop, since
                // isFetilizered stays set.
                if(CurrentVegetable !=null && CurrentVegetable.growStat.Equals(GrowStat.种子期) && !CurrentVegetable.isFetilizered)
                {
                    IsActive = true;
                    SelectCircle.gameObject.SetActive(true);
                    SelectCircle.ResetAlpha();
                }
                break; 
            case FarmOperationType.铲除:
                // Clearing checks IsEmpty rather than null, so IsEmpty must match
                // CurrentVegetable; matured crops cannot be cleared.
                if(!IsEmpty && !CurrentVegetable.growStat.Equals(GrowStat.成熟期))
                {
                    IsActive = true;
                    SelectCircle.gameObject.SetActive(true);
                    SelectCircle.ResetAlpha();
                }
                break;
            case FarmOperationType.收获:
                if(CurrentVegetable !=null && CurrentVegetable.growStat.Equals(GrowStat.成熟期))
                {
                    IsActive = true;
                    SelectCircle.gameObject.SetActive(true);
                    SelectCircle.ResetAlpha();
                }
                break; 
        }
    }

    /// <summary>
    /// 选中
    /// </summary>
    public void SelectThis()
    {
        // During a session a click can only operate. Outside a session a click shows status, and
        // an empty plot then shows nothing.
        if (IsSelectVegetable)
        {
            // The count goes up only when DoOperation reports success: stamina paid and the action
            // done. A clearing waits for its confirmation and is not counted.
            if (IsActive && DoOperation())
            {
                farmPanel.IsOperated = true;
                farmPanel.OperateCount++;
            }
        }
        else
        {
            ShowVegetableStat();
        }
    }

    /// <summary>
    /// 查看作物状态
    /// </summary>
    void ShowVegetableStat()
    {
        // The status line compares CurrentHealth with the seed's HealthNeed, except for 成熟期, which
        // leaves out the numbers.
        if (!IsEmpty)
        {
            string dialogue = "";
            switch (CurrentVegetable.growStat)
            {
                case GrowStat.种子期:
                    dialogue = "这是" + CurrentVegetable.seed.GoodName + "，还没发芽呢，希望它快快长大。；"
                        + "（作物目前的成长情况：" + CurrentVegetable.CurrentHealth.ToString() + "/" + CurrentVegetable.seed.HealthNeed.ToString() +"）";
                    break;
                case GrowStat.发芽期:
                    dialogue = "这是刚刚发芽的" + CurrentVegetable.TargetVegetable + "，这段时间最为脆弱了，一定要好好呵护它。；"
                        + "（作物目前的成长情况：" + CurrentVegetable.CurrentHealth.ToString() + "/" + CurrentVegetable.seed.HealthNeed.ToString() + "）";
                    break;
                case GrowStat.成长期:
                    dialogue = "这是还在成长中的" + CurrentVegetable.TargetVegetable + "，应该快要成熟了吧，可别让我失望啊。；"
                        + "（作物目前的成长情况：" + CurrentVegetable.CurrentHealth.ToString() + "/" + CurrentVegetable.seed.HealthNeed.ToString() + "）";
                    break;
                case GrowStat.成熟期:
                    dialogue = "这" + CurrentVegetable.TargetVegetable+"已经完全熟透了，赶紧把它挖出来吧。";
                    break;
            }
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, dialogue, "我");
        }
    }

    /// <summary>
    /// 做一次农作物行动（自带效果与显示）
    /// </summary>
    public bool DoOperation()
    {
        // Watering costs 3 minus the 浇水消耗 buff (2 with a buff of 1) and returns false if the
        // player lacks that much stamina.
        if (CurrentOperation.Equals(FarmOperationType.浇水))
        {
            if (Player.Instance.TryConsumAction(3 - (int)Player.Instance.buffValue.浇水消耗))
            {
                CurrentVegetable.WarterIt();
                UpdateDisplay();
                ShowOperationAni();
                return true;
            }
            return false;
        }
        // Stamina is taken before the item check and given back if no seed or fertiliser is left.
        if (Player.Instance.TryConsumAction(3))
        {
            switch (CurrentOperation)
            {
                case FarmOperationType.播种:
                    // Spends one of the selected seed; the crop's Seed is then looked up again by
                    // the inventory entry's name.
                    if (InventoryManager.Instance.LoseGood(farmPanel.SelectGood.thisInventory, 1))
                    {
                        farmPanel.SelectGood.UpdateDisplay();
                        //搞一个种子，实例化
                        Seed seed = InventoryManager.Instance.GetGood(farmPanel.SelectGood.thisInventory.GoodName) as Seed;
                        // The new crop goes into FarmManager's list and this plot shows it, which
                        // also disarms the plot.
                        SetVegetableDisplay(FarmManager.Instance.SeedVegetable(seed, PosNum));
                        ShowOperationAni();
                    }
                    else
                    {
                        UIPanelManager.Instantce.ShowGlobalMessage("种子用完了!");
                        Player.Instance.ActionPointRecover(3);
                        return false;
                    }
                    break;
                case FarmOperationType.施肥:
                    if (InventoryManager.Instance.LoseGood(farmPanel.SelectGood.thisInventory, 1))
                    {
                        farmPanel.SelectGood.UpdateDisplay();
                        // The fertiliser's EffectValue is stored on the crop and added on every
                        // later day tick.
                        int FertilzierEffect = (InventoryManager.Instance.GetGood(farmPanel.SelectGood.thisInventory.GoodName) as Consumable).EffectValue;
                        CurrentVegetable.FertilizeIt(FertilzierEffect);
                        UpdateDisplay();
                        ShowOperationAni();
                    }
                    else
                    {
                        UIPanelManager.Instantce.ShowGlobalMessage("肥料用完了!");
                        Player.Instance.ActionPointRecover(3);
                        return false;
                    }
                    break;
                case FarmOperationType.浇水:
                    CurrentVegetable.WarterIt();
                    UpdateDisplay();
                    ShowOperationAni();
                    break;
                case FarmOperationType.铲除:
                    // Clearing happens only when the player confirms, so its stamina is given back
                    // here and taken on confirm.
                    Player.Instance.ActionPointRecover(3);
                    // If stamina runs short at confirm time, the crop stays but the panel still
                    // closes.
                    farmPanel.ShowComfirmPanel(() => { if (Player.Instance.TryConsumAction(3)) { WipeOutThisVegetable(); } });
                    return false;
                case FarmOperationType.收获:
                    // Harvesting removes the crop from FarmManager and adds the produce; the
                    // spawned effect then shows the returned count and the produce image.
                    int vegetableNum = CurrentVegetable.HavestThis();
                    GameObject havestAni = Instantiate(HavestAniPrefabs, AnimationPos);
                    havestAni.GetComponentInChildren<Text>().text = "+"+vegetableNum.ToString();
                    havestAni.GetComponentInChildren<Image>().sprite = GameManager.Instance.GetGoodImg(CurrentVegetable.TargetVegetable);

                    // CurrentVegetable is read for the image above before it is cleared here;
                    // harvesting uses only this spawned effect, not ShowOperationAni.
                    CurrentVegetable = null;
                    SetEmpty();
                    break;
            }

            // Reached for sowing, fertilising and harvesting once stamina and any item are spent;
            // apart from watering, this is the only path that counts toward OperateCount.
            return true;
        }

        return false;

    }
    //铲除农作物
    void WipeOutThisVegetable()
    {
        // Removes the crop from the shared list so day ticks stop reaching it, then empties the
        // plot; the effect played follows CurrentOperation.
        FarmManager.Instance.farmVegetables.Remove(CurrentVegetable);
        CurrentVegetable = null;
        SetEmpty();
        ShowOperationAni();
    }

    /// <summary>
    /// 显示操作动画
    /// </summary>
    public void ShowOperationAni()
    {
        // Each case plays a sound and spawns its effect under AnimationPos; fertilising reuses the
        // sowing sound, and any other operation plays nothing.
        switch (CurrentOperation)
        {
            case FarmOperationType.播种:
                SoundManager.Instance.PlaySound("撒种");
                Instantiate(SeedingAniPrefabs, AnimationPos);
                break;
            case FarmOperationType.浇水:
                SoundManager.Instance.PlaySound("浇水");
                Instantiate(WateringAniPrefabs, AnimationPos);
                break;
            case FarmOperationType.铲除:
                SoundManager.Instance.PlaySound("铲除");
                Instantiate(WipeOutAniPrefabs, AnimationPos);
                break;
            case FarmOperationType.施肥:
                SoundManager.Instance.PlaySound("撒种");
                Instantiate(FertilizeAniPrefabs, AnimationPos);
                break;
        }
    }
    /// <summary>
    /// 取消被选中状态
    /// </summary>
    public void NagtiveThis()
    {
        // Leaves the crop and IsEmpty untouched; only the session and arming flags and the circle
        // are reset.
        IsSelectVegetable = false;
        IsActive = false;
        SelectCircle.gameObject.SetActive(false);
    }

    public void OnPointerClick(PointerEventData data)
    {
        // Unity's event system calls this on a click; all of the handling is in SelectThis.
        SelectThis();
    }
}
