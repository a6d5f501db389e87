/*
 * Drives the farm screen. SetFarmPanel shows the unlocked plot rows and fills each plot display
 * from FarmManager's crop list. Each Beggin method opens a dialogue whose callback hides the tool
 * buttons, records CurrentOperationType, arms every plot for that operation and opens the hint
 * panel. Plot clicks then set IsOperated and raise OperateCount on this panel.
 * CloseCurrentOperation disarms the plots, fades the hint out and the tools in, and then grants
 * farming experience scaled by OperateCount and the operation type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FarmPanel : MonoBehaviour
{
    public UIAnimation FarmToolBtns;

    public List<FarmVegetableDisplay> FarmVegetableDisplayList;

    public FarmOperatePanel operatePanel;
    /// <summary>
    /// Set by each Beggin method inside its dialogue callback and read on close to pick the
    /// experience multiplier; it keeps its last value after an operation ends.
    /// </summary>
    [HideInInspector]
    public FarmOperationType CurrentOperationType;

    /// <summary>
    /// Plot displays read the selected seed or fertiliser from this preview's thisInventory and
    /// refresh the preview after spending one.
    /// </summary>
    public ShowGood SelectGood;

    /// <summary>
    /// Set by a plot when an operation succeeds; on close it decides whether the reward dialogue
    /// and experience are given at all.
    /// </summary>
    [HideInInspector]
    public bool IsOperated = false;

    /// <summary>
    /// Counts successful plot operations in the current session. On close, experience is this count
    /// times 1 for watering, 2 for sowing or fertilising and 3 for harvesting.
    /// </summary>
    [HideInInspector]
    public int OperateCount = 0;

    public GameObject ComfirmPanel;

    public Button ComfirmButton;

    public GameObject Line3;

    public GameObject Line3Lock;

    public GameObject Line4;

    public GameObject Line4Lock;

    public GameObject FarmAdsBtn;

    /// <summary>
    /// Rebuilds the whole view from state: Line3 and Line4 follow their entries in 开启功能记录, every
    /// plot is cleared first so plots without a crop stay empty, and then each crop is matched to
    /// the display with the same PosNum.
    /// </summary>
    public void SetFarmPanel()
    {
        if (Player.Instance.buffValue.开启功能记录.Contains("解锁第一排菜地"))
        {
            Line3.SetActive(true);
            Line3Lock.SetActive(false);
        }
        else
        {
            Line3.SetActive(false);
            Line3Lock.SetActive(true);
        }
        if (Player.Instance.buffValue.开启功能记录.Contains("解锁第二排菜地"))
        {
            Line4.SetActive(true);
            Line4Lock.SetActive(false);
        }
        else
        {
            Line4.SetActive(false);
            Line4Lock.SetActive(true);
        }
        foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
        {
            display.SetEmpty();
        }
        // This scan checks every crop against every display; a crop whose PosNum matches no
        // display is simply not shown.
        foreach (FarmVegetable f in FarmManager.Instance.farmVegetables)
        {
            foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
            {
                if (display.PosNum == f.PosNum)
                {
                    display.SetVegetableDisplay(f);
                }
            }
        }
        // The ad button follows GameManager's flag; FarmAdsShown hides it again after use.
        if (GameManager.Instance.isFastGrowAdsAppear)
        {
            FarmAdsBtn.SetActive(true);
        }
        else
        {
            FarmAdsBtn.SetActive(false);
        }
    }
    /// <summary>
    /// 种下作物
    /// </summary>
    /// <param name="seed"></param>
    /// <param name="farmVegetableDisplay"></param>
    public void SeedPlane(Seed seed, FarmVegetableDisplay farmVegetableDisplay)
    {
        // Creates the crop at this display's plot number and shows it at once; nothing is spent
        // here, unlike the sowing path in FarmVegetableDisplay.DoOperation.
        farmVegetableDisplay.SetVegetableDisplay(FarmManager.Instance.SeedVegetable(seed, farmVegetableDisplay.PosNum));
    }

    /// <summary>
    /// 开始种植
    /// </summary>
    public void BegginToSeed()
    {
        // All setup waits for the dialogue callback, so the plots stay unarmed until the dialogue
        // finishes.
        DialogeManeger.Instance.ShowDialogue(WordType.Myword, "这次要种些什么菜呢，先看看手上有哪些菜种吧。", "我", () =>
        {
            HideAllToolBtn();
            CurrentOperationType = FarmOperationType.播种;
            foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
            {
                display.ActiveThis(CurrentOperationType);
                // IsOperated and OperateCount start each session at false and 0, so rewards count
                // only this session's clicks.
                IsOperated = false;
                OperateCount = 0;
            }
            // Offers only seed items. Choosing one opens the hint panel with its preview;
            // cancelling restores the tool buttons and disarms the plots.
            List<Inventory> lists = InventoryManager.Instance.GetOneTypeInventory(ConsumableType.种子);
            UIPanelManager.Instantce.ShowSelectOneTypeGoodPanel(lists, (Inventory Inventory) => { operatePanel.SetFarmOperatePanel(Inventory, "点击空位种植，体力消耗" + 3 + "点"); }
            , "选择种子",() => { ShowAllToolBtn(); SelectModeEnd(); });
        });
    }
    /// <summary>
    /// Disarms every plot, so clicks go back to showing crop status instead of operating.
    /// </summary>
    public void SelectModeEnd()
    {
        foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
        {
            display.NagtiveThis();
        }
    }
    /// <summary>
    /// 开始浇水
    /// </summary>
    public void BegginToWatering()
    {
        DialogeManeger.Instance.ShowDialogue(WordType.Myword, "看看有哪些菜需要浇水的。", "我", () =>
        {
            HideAllToolBtn();
            CurrentOperationType = FarmOperationType.浇水;
            foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
            {
                display.ActiveThis(CurrentOperationType);
                IsOperated = false;
                OperateCount = 0;
            }
            // The stated cost is 3 minus the 浇水消耗 buff, the same amount DoOperation charges for
            // watering; with a buff of 1 the text says 2.
            operatePanel.SetFarmOperatePanel("点击农作物浇水，体力消耗" + (3 - (int)Player.Instance.buffValue.浇水消耗) .ToString() + "点");
        });
    }
    /// <summary>
    /// 选择是收获还是铲除
    /// </summary>
    public void SelectWipeOutOrHavest()
    {
        // Builds two centre options whose callbacks start harvesting or clearing, so making the
        // choice changes no state by itself.
        List<CenterOptionInform> options = new List<CenterOptionInform>();
        CenterOptionInform ci1 = new CenterOptionInform("收获", 0, 0, () => { BegginToHavest(); });
        CenterOptionInform ci2 = new CenterOptionInform("铲除", 0, 0, () => { BegginToWipeOutVegetable(); });
        options.Add(ci1);
        options.Add(ci2);
        DialogeManeger.Instance.ShowDialogueAndCenterOption(WordType.Myword, "这里的工具有好多种，是要收获还是要铲除呢？", "我", options);

    }
    /// <summary>
    /// 开始收获
    /// </summary>
    public void BegginToHavest()
    {
        DialogeManeger.Instance.ShowDialogue(WordType.Myword, "赶紧把长好的菜收走，要不长老了都。", "我", () =>
        {
            HideAllToolBtn();
            CurrentOperationType = FarmOperationType.收获;
            foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
            {
                display.ActiveThis(CurrentOperationType);
                IsOperated = false;
                OperateCount = 0;
            }
            operatePanel.SetFarmOperatePanel("点击成熟农作物以收获，体力消耗" + 3 + "点");
        });
    }
    /// <summary>
    /// 开始施肥
    /// </summary>
    public void BegginToFertilizer()
    {
        // Fertilising is gated by the 施肥 entry in 开启功能记录; without it, only a dialogue shows and no
        // operation starts.
        if (Player.Instance.buffValue.开启功能记录.Contains("施肥"))
        {

            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "施点肥才长得更快。", "我", () =>
            {
                HideAllToolBtn();
                CurrentOperationType = FarmOperationType.施肥;
                foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
                {
                    display.ActiveThis(CurrentOperationType);
                    IsOperated = false;
                    OperateCount = 0;
                }
                List<Inventory> lists = InventoryManager.Instance.GetOneTypeInventory(ConsumableType.肥料);
                UIPanelManager.Instantce.ShowSelectOneTypeGoodPanel(lists, (Inventory Inventory) => { operatePanel.SetFarmOperatePanel(Inventory, "点击作物进行施肥，体力消耗" + 3 + "点"); }
                , "选择肥料", () => { ShowAllToolBtn(); SelectModeEnd(); });
            });
        }
        else
        {
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "现在还不太会施肥啊，需要等种植技能再提高一些。", "我", null);
        }
    }
    /// <summary>
    /// 开始铲除作物
    /// </summary>
    public void BegginToWipeOutVegetable()
    {
        DialogeManeger.Instance.ShowDialogue(WordType.Myword, "虽然于心不忍，但是有些长得不好的菜还是得放弃啊。", "我", () =>
        {
            HideAllToolBtn();
            CurrentOperationType = FarmOperationType.铲除;
            foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
            {
                display.ActiveThis(CurrentOperationType);
                IsOperated = false;
            }
            operatePanel.SetFarmOperatePanel("点击农作物以铲除，体力消耗" + 3 + "点");
        });
    }

    /// <summary>
    /// 关闭当前作业
    /// </summary>
    public void CloseCurrentOperation()
    {
        // Runs as a coroutine so the experience and reward dialogue wait for the tool buttons to
        // finish fading in.
        StartCoroutine(DoCloseCurrentOperation());
    }
    IEnumerator DoCloseCurrentOperation()
    {

        // Plots are disarmed first, so clicks during the fades no longer operate.
        SelectModeEnd();
        // The hint fades out in parallel; only the 0.5 second tool fade-in is awaited.
        StartCoroutine(operatePanel.Animator.FadeOut(0.3f));
        yield return StartCoroutine(FarmToolBtns.FadeIn(0.5f));
        // Only watering, sowing, harvesting and fertilising grant experience and a reward
        // dialogue, and only when IsOperated is set; clearing has no case, so it grants nothing.
        // Example: three harvests give 3 times 3, so 9 farming experience.
        switch (CurrentOperationType)
        {
            case FarmOperationType.浇水:
                if (IsOperated)
                {
                    string[] texts = { "水浇好了，希望这些菜能顺利长成。", "额，一手抖好像浇太多水了。", "下次去山上打点山泉水来浇，不懂效果会好一些吗。" };
                    string randomText = texts[UnityEngine.Random.Range(0, texts.Length)];
                    // Watering gives OperateCount experience, which is one point per watered plot.
                    Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, OperateCount, true);
                    DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, randomText, "我");
                }
                break; 
            case FarmOperationType.播种:
                if(IsOperated)
                {
                    string[] texts = { "种是种下去了。。就是不知道这些种子能发芽吗？", "老天保佑，快快发芽，快快长大。", "把种子埋进土里应该就好了把，好像也想不到其它能做的了。" };
                    string randomText = texts[UnityEngine.Random.Range(0, texts.Length)];
                    Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, OperateCount * 2,true);
                    DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, randomText, "我");
                }
                break;
            case FarmOperationType.收获:
                if (IsOperated)
                {
                    string[] texts = { "哇，今天真是满载而归啊。", "大丰收大丰收~~是不是得好好庆祝一下。", "嗯，接下来要考虑重新种点什么菜好。" };
                    string randomText = texts[UnityEngine.Random.Range(0, texts.Length)];
                    Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, OperateCount * 3, true);
                    DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, randomText, "我");
                }
                break;
            case FarmOperationType.施肥:
                if (IsOperated)
                {
                    string[] texts = { "施过肥了，这些菜应该会长得更加快吧。", "希望这些肥料能像他们广告打的那样有效。；。。。应该不可能吧。", "害，广告里还说一袋能顶两袋撒，分明就是虚假宣传。" };
                    string randomText = texts[UnityEngine.Random.Range(0, texts.Length)];
                    Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, OperateCount * 2, true);
                    DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, randomText, "我");
                }
                break;
        }
    }

    /// <summary>
    /// 显示确认界面
    /// </summary>
    public void ShowComfirmPanel(System.Action action)
    {
        ComfirmPanel.gameObject.SetActive(true);
        // Clearing the old listeners keeps only the latest action, so an action confirmed earlier
        // does not run again on the next confirmation.
        ComfirmButton.onClick.RemoveAllListeners();
        ComfirmButton.onClick.AddListener(() =>
        {
            action();
            CloseComfirmPanel();
        });
    }
    /// <summary>
    /// 关闭确认界面
    /// </summary>
    public void CloseComfirmPanel()
    {
        ComfirmPanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// 离开菜地
    /// </summary>
    public void LeaveFarm()
    {
        UIPanelManager.Instantce.LeaveFarm();
    }

    void HideAllToolBtn()
    {
        StartCoroutine(FarmToolBtns.FadeOut(0.4f));
    }
    void ShowAllToolBtn()
    {
        StartCoroutine(FarmToolBtns.FadeIn(0.4f));
    }

    /// <summary>
    /// 显示广告
    /// </summary>
    public void ShowFarmAds()
    {
        AdManager.Instance.ShowFarmRewardAd();
    }

    /// <summary>
    /// 广告观看后直接长成
    /// </summary>
    public void FarmAdsShown()
    {
        // Does the same rebuild as SetFarmPanel, except that every crop first gets FastGrowByAds,
        // so all crops grow before the plots are redrawn.
        foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
        {
            display.SetEmpty();
        }
        foreach (FarmVegetable f in FarmManager.Instance.farmVegetables)
        {
            f.FastGrowByAds();
            foreach (FarmVegetableDisplay display in FarmVegetableDisplayList)
            {
                if (display.PosNum == f.PosNum)
                {
                    display.SetVegetableDisplay(f);
                }
            }
        }
        // This code does not touch isFastGrowAdsAppear; SetFarmPanel shows the button again
        // whenever that flag is set.
        FarmAdsBtn.SetActive(false);
    }
}
