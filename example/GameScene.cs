// The console host: the game's canvas, with every component on a named object and the Inspector fields and
// Button OnClick lists wired as the game's scene has them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Example.Ui;

namespace Example
{
    public static class GameScene
    {
        /// <summary>
        /// Plots on the farm, arranged as four lines of three to match the four-entry lines array
        /// below.
        /// </summary>
        public const int PlotCount = 12;

        public static void Build(GameObject root)
        {
            GameObject canvas = Obj("GameCanvas", root);
            GameObject managers = Obj("Managers", canvas);
            GameManager game = Add<GameManager>("GameManager", managers);
            Add<Player>("Player", managers);
            Add<InventoryManager>("InventoryManager", managers);
            Add<FarmManager>("FarmManager", managers);
            Add<FishingManager>("FishingManager", managers);
            Add<AdManager>("AdManager", managers);
            SoundManager sound = Add<SoundManager>("SoundManager", managers);
            sound.EffectSource = sound.gameObject.AddComponent<AudioSource>();
            sound.MusicSource = sound.gameObject.AddComponent<AudioSource>();
            ClassEventManager classEvent = Add<ClassEventManager>("ClassEventManager", managers);
            UIPanelManager panels = Add<UIPanelManager>("UIPanelManager", managers);
            DialogeManeger dialogue = Add<DialogeManeger>("DialogeManeger", managers);

            // Panels are built first, because the manager fields below take the built instances.
            ArrangeReviewPanel arrange = BuildArrangeReview(canvas);
            AfterClass afterClass = BuildAfterClass(canvas);
            FarmPanel farm = BuildFarm(canvas);
            FishingPanel fishing = BuildFishing(canvas);
            BlackCover cover = BuildBlackCover(canvas);
            // One BlackCover is shared by all four holders. The chained assignment gives each of
            // them the same instance.
            game.blackCover = classEvent.blackCover = panels.blackCover = afterClass.activityPanel.blackCover = cover;
            game.afterClass = classEvent.afterClass = afterClass;
            game.arrangeReviewPanel = classEvent.arrangeReviewPanel = arrange;
            panels.farmPanel = farm;

            // The object's name and its adsType are the same string.
            AdsButton adsButton = Add<AdsButton>("获得体力", canvas);
            adsButton.adsType = AdsType.获得体力;
            adsButton.isAutoMoving = true;
            // The Button is added at run time, and its only listener is ClickAdsBtn.
            adsButton.gameObject.AddComponent<Button>().onClick.AddListener(adsButton.ClickAdsBtn);

            GameObject entrances = Obj("Entrances", canvas);
            Btn("去菜地", entrances, () => { farm.gameObject.SetActive(true); farm.SetFarmPanel(); });
            // Activation must come first. GetComponentInChildren without includeInactive skips
            // components under an inactive object, so BeforeFishing would not be found while the
            // panel is hidden.
            Btn("去钓鱼", entrances, () => { fishing.gameObject.SetActive(true); fishing.GetComponentInChildren<BeforeFishing>().Begging(); });
            // Built on the first press and reused after that. If it has been destroyed, Unity's
            // null comparison turns true and the next press builds a new one.
            CanteenPanelDisplay canteen = null;
            Btn("去食堂", entrances, () =>
            {
                if (canteen == null) canteen = BuildCanteen(canvas);
                canteen.ShowCanteenDisplay(CookingMode.普通);
            });

            dialogue.DialogueBox = Pages("DialogueBox", "DialogueContent", "继续", canvas);
            dialogue.SpeakerText = Txt("Speaker", dialogue.DialogueBox.gameObject);
            dialogue.CenterOptionButtons = new List<Button> { LabelledBtn("CenterOption1", canvas), LabelledBtn("CenterOption2", canvas) };

            panels.InductionPanel = Pages("InductionPanel", "InductionText", "继续引导", canvas);
            panels.GlobalMessageText = Txt("GlobalMessage", canvas, "", false);
            panels.SelectGoodPanel = Obj("SelectGoodPanel", canvas, false);
            panels.SelectGoodTitle = Txt("SelectGoodTitle", panels.SelectGoodPanel);
            panels.SelectGoodButtons = new List<Button>();
            // Good1 to Good4 are added to SelectGoodButtons in that order.
            for (int i = 1; i <= 4; i++) panels.SelectGoodButtons.Add(LabelledBtn("Good" + i, panels.SelectGoodPanel));
            Btn("取消选择物品", panels.SelectGoodPanel, panels.CancelSelectGood);
        }

        /// <summary>
        /// Builds a PagingText with a content text and one button whose click calls Continue.
        /// </summary>
        private static PagingText Pages(string name, string textName, string continueName, GameObject canvas)
        {
            PagingText paging = Add<PagingText>(name, canvas, false);
            paging.ContentText = Txt(textName, paging.gameObject);
            Btn(continueName, paging.gameObject, paging.Continue);
            return paging;
        }

        private static ArrangeReviewPanel BuildArrangeReview(GameObject canvas)
        {
            ArrangeReviewPanel arrange = Add<ArrangeReviewPanel>("ArrangeReview", canvas);
            // The buttons, tips and exam arrangement sit under the animator's object, not directly
            // under ArrangeReview.
            arrange.animator = Anim("ArrangeReviewPanel", arrange.gameObject, false);
            GameObject panel = arrange.animator.gameObject;
            Btn("复习", panel, arrange.Arrangexitijiangjie);
            Btn("小测验", panel, arrange.ArrangeXiaoceyan);
            arrange.Tips = Txt("Tips", panel, "今天上什么课？复习，或者选好试卷来一次小测验。").gameObject;
            arrange.examArrangement = Add<ExamArrangement>("ExamArrangement", panel);
            arrange.examArrangement.showGood = Good("Paper", arrange.examArrangement.gameObject);
            Btn("选择试卷", arrange.examArrangement.gameObject, arrange.examArrangement.SelectPaper);

            ArrangmentBox box = arrange.arrangmentBox = Add<ArrangmentBox>("ArrangmentBox", panel, false);
            box.reviewOption1 = Option("ReviewOption1", box.gameObject);
            box.reviewOption2 = Option("ReviewOption2", box.gameObject);
            box.reviewOption3 = Option("ReviewOption3", box.gameObject);
            box.CurrentReviewArrangementText = Txt("CurrentReviewArrangement", box.gameObject);
            box.CurrentSelectTimeText = Txt("CurrentSelectTime", box.gameObject);
            Btn("确认安排", box.gameObject, box.DoArrangement);
            return arrange;
        }

        /// <summary>
        /// Each option carries its own Button and CanvasGroup. Its children are named from its own
        /// name, for example ReviewOption1Name.
        /// </summary>
        private static ReviewOption Option(string name, GameObject parent)
        {
            ReviewOption option = Add<ReviewOption>(name, parent);
            option.gameObject.AddComponent<Button>();
            option.gameObject.AddComponent<CanvasGroup>();
            option.OptionNameText = Txt(name + "Name", option.gameObject);
            option.CostText = Txt(name + "Cost", option.gameObject);
            option.SelectedMark = Obj(name + "Selected", option.gameObject, false);
            return option;
        }

        private static AfterClass BuildAfterClass(GameObject canvas)
        {
            AfterClass afterClass = Add<AfterClass>("AfterClass", canvas, false);
            GameObject go = afterClass.gameObject;
            // Student1 to Student4 are added in order, so list index i holds Student i+1.
            afterClass.StudentList = new List<MorningStudentDisplay>();
            for (int i = 1; i <= 4; i++)
            {
                MorningStudentDisplay student = Add<MorningStudentDisplay>("Student" + i, go);
                student.NameText = Txt("Student" + i + "Name", student.gameObject);
                student.StateText = Txt("Student" + i + "State", student.gameObject);
                student.SelectedMark = Obj("Student" + i + "Selected", student.gameObject, false);
                afterClass.StudentList.Add(student);
            }
            afterClass.Options = Anim("AfterClassOptions", go, false);
            Btn("谈话", afterClass.Options.gameObject, afterClass.SelectChattingTarget);
            Btn("补课", afterClass.Options.gameObject, afterClass.SelectLessonsTarget);
            Btn("课外活动", afterClass.Options.gameObject, afterClass.SelectOutsideActivity);
            Btn("自由活动", afterClass.Options.gameObject, afterClass.FreeActivity);

            afterClass.SelectStudentComfirm = Anim("SelectStudentComfirm", go, false);
            // The board component sits on the SelectStudentComfirm animation object, and its texts
            // are children of that object.
            GameObject boardObject = afterClass.SelectStudentComfirm.gameObject;
            SelectStudentComfirmBoard board = boardObject.AddComponent<SelectStudentComfirmBoard>();
            board.TitleText = Txt("BoardTitle", boardObject);
            board.DescriptionText = Txt("BoardDescription", boardObject);
            board.CostText = Txt("BoardCost", boardObject);
            board.TipText = Txt("BoardTip", boardObject);
            board.GoodConsumBox = Obj("GoodConsumBox", boardObject, false);
            board.GoodImg = Add<Image>("GoodConsumImg", board.GoodConsumBox);
            board.GoodNumText = Txt("GoodConsumNum", board.GoodConsumBox);
            Btn("确认学生", boardObject, afterClass.ComfirmStudentActiviy);
            Btn("取消选择学生", boardObject, afterClass.CancleSeletStudent);

            OutsideActivityPanel activity = afterClass.activityPanel = Add<OutsideActivityPanel>("OutsideActivityPanel", go, false);
            // The cost is read from UIPanelManager once, at build time.
            Txt("OutsideActivityText", activity.gameObject, "带同学们去户外活动，消耗一个活动器材和" + UIPanelManager.课外活动体力消耗 + "点体力。");
            Btn("确认课外活动", activity.gameObject, activity.ComfirmOutsideActivity);
            Btn("取消课外活动", activity.gameObject, activity.CancleOutsideActivity);
            return afterClass;
        }

        private static FarmPanel BuildFarm(GameObject canvas)
        {
            FarmPanel farm = Add<FarmPanel>("FarmPanel", canvas, false);
            GameObject go = farm.gameObject;
            farm.FarmToolBtns = Anim("FarmToolBtns", go);
            Btn("播种", farm.FarmToolBtns.gameObject, farm.BegginToSeed);
            Btn("浇水", farm.FarmToolBtns.gameObject, farm.BegginToWatering);
            Btn("收获或铲除", farm.FarmToolBtns.gameObject, farm.SelectWipeOutOrHavest);
            Btn("施肥", farm.FarmToolBtns.gameObject, farm.BegginToFertilizer);
            Btn("离开菜地", farm.FarmToolBtns.gameObject, farm.LeaveFarm);
            farm.FarmAdsBtn = Btn("FarmAdsBtn", go, farm.ShowFarmAds).gameObject;

            GameObject prefabs = Obj("FarmPrefabs", go, false);
            // Five animation prefabs are kept under FarmPrefabs, and every plot below gets the
            // same five.
            GameObject seeding = Add<FarmOperationAni>("SeedingAni", prefabs).gameObject;
            GameObject watering = Add<FarmOperationAni>("WateringAni", prefabs).gameObject;
            GameObject wipeOut = Add<FarmOperationAni>("WipeOutAni", prefabs).gameObject;
            GameObject fertilize = Add<FarmOperationAni>("FertilizeAni", prefabs).gameObject;
            GameObject havest = Add<FarmOperationAni>("HavestAni", prefabs).gameObject;
            Txt("HavestNum", havest);
            Add<Image>("HavestImg", havest);

            // Line3 and Line4 are also kept on the panel, each with its own lock object.
            GameObject[] lines = { Obj("Line1", go), Obj("Line2", go), farm.Line3 = Obj("Line3", go), farm.Line4 = Obj("Line4", go) };
            farm.Line3Lock = Obj("Line3Lock", go);
            farm.Line4Lock = Obj("Line4Lock", go);
            farm.FarmVegetableDisplayList = new List<FarmVegetableDisplay>();
            for (int i = 1; i <= PlotCount; i++)
            {
                // (i - 1) / 3 puts three plots on each line: plots 1–3 on Line1, 7–9 on Line3 and
                // 10–12 on Line4. A PlotCount above 12 would index past the array.
                FarmVegetableDisplay plot = Add<FarmVegetableDisplay>("Plot" + i, lines[(i - 1) / 3]);
                // PosNum is 1-based, matching the number in the plot's name.
                plot.PosNum = i;
                plot.farmPanel = farm;
                plot.Water = Obj("Plot" + i + "Water", plot.gameObject, false);
                plot.Fetilize = Obj("Plot" + i + "Fetilize", plot.gameObject, false);
                plot.SelectCircle = Anim("Plot" + i + "SelectCircle", plot.gameObject, false);
                plot.FarmProduceImg = Add<Image>("Plot" + i + "Img", plot.gameObject, false);
                plot.AnimationPos = Obj("Plot" + i + "AnimationPos", plot.gameObject).transform;
                plot.SeedingAniPrefabs = seeding;
                plot.WateringAniPrefabs = watering;
                plot.WipeOutAniPrefabs = wipeOut;
                plot.FertilizeAniPrefabs = fertilize;
                plot.HavestAniPrefabs = havest;
                farm.FarmVegetableDisplayList.Add(plot);
            }

            // FarmOperatePanel gets its CanvasGroup and UIAnimation here, and it and the farm
            // panel refer to each other.
            FarmOperatePanel operate = farm.operatePanel = Add<FarmOperatePanel>("FarmOperatePanel", go, false);
            operate.gameObject.AddComponent<CanvasGroup>();
            operate.Animator = operate.gameObject.AddComponent<UIAnimation>();
            operate.farmPanel = farm;
            operate.Content = Txt("OperateContent", operate.gameObject);
            // SelectGood and showGood are the same object.
            farm.SelectGood = operate.showGood = Good("OperateGood", operate.gameObject);
            Btn("结束作业", operate.gameObject, operate.CloseThis);

            farm.ComfirmPanel = Obj("ComfirmPanel", go, false);
            Txt("ComfirmText", farm.ComfirmPanel, "确定要铲除这棵作物吗？");
            // No listener is bound here. The button is handed to FarmPanel as ComfirmButton.
            farm.ComfirmButton = Btn("确认铲除", farm.ComfirmPanel, null);
            Btn("取消铲除", farm.ComfirmPanel, farm.CloseComfirmPanel);
            return farm;
        }

        private static FishingPanel BuildFishing(GameObject canvas)
        {
            FishingPanel fishing = Add<FishingPanel>("FishingPanel", canvas, false);
            GameObject go = fishing.gameObject;
            BeforeFishing before = Add<BeforeFishing>("BeforeFishing", go);
            before.fishingPanel = fishing;
            before.StrengthBar = Add<Animator>("StrengthBar", before.gameObject, false);
            before.StrengthBar.gameObject.AddComponent<Image>();
            before.StrengthBar.clip = new Sprite[20];
            // Index i holds the sprite named scrollbar(i+1), giving scrollbar1 to scrollbar20.
            for (int i = 0; i < 20; i++) before.StrengthBar.clip[i] = new Sprite { name = "scrollbar" + (i + 1) };
            before.StandingAni = Obj("StandingAni", before.gameObject);
            before.CastingAni = Obj("CastingAni", before.gameObject, false);
            before.ShowResultText = Anim("CastResult", before.gameObject, false);
            before.ShowResultText.gameObject.AddComponent<Text>();
            before.TipText = Txt("CastTip", before.gameObject, "看准力度条，点击屏幕抛竿！", false).gameObject;

            FishHook hook = fishing.fishHook = Add<FishHook>("FishHook", go, false);
            // The hook starts 20 units up in the fishing panel's local space.
            hook.transform.localPosition = new Vector3(0, 20, 0);
            hook.fishingPanel = fishing;
            Btn("放钩", go, hook.BeggingToGetFish);
            // One GetFishPanel is held by both the hook and the fishing panel, and it points back
            // to the hook.
            GetFishPanel result = hook.getFishPanel = fishing.getFishPanel = Add<GetFishPanel>("GetFishPanel", go, false);
            result.fishHook = hook;
            result.ResultText = Txt("FishResult", result.gameObject);
            return fishing;
        }

        private static BlackCover BuildBlackCover(GameObject canvas)
        {
            // BlackCover is added to the object the animation sits on, and uIAnimation points at
            // that same animation.
            UIAnimation animation = Anim("BlackCover", canvas, false);
            GameObject go = animation.gameObject;
            BlackCover cover = go.AddComponent<BlackCover>();
            cover.uIAnimation = animation;
            cover.MoveToOusideDisplay = Txt("MoveToOuside", go, "出发去户外……").gameObject;
            cover.Jiangjie = Txt("Jiangjie", go, "今天认真地讲解了复习内容。").gameObject;
            cover.SmallExam = Txt("SmallExam", go, "今天进行了一场小测验。").gameObject;
            cover.DayToNightAni = Txt("DayToNightAni", go, "天黑了，明天又是新的一天。").gameObject;
            cover.OutsideActivity = Txt("OutsideActivity", go, "大家在户外玩得很开心。").gameObject;
            cover.ClickContinue = Obj("ClickContinue", go);
            cover.StudentConditionText = new List<Text>();
            // StudentCondition1 to StudentCondition4 are added in list order.
            for (int i = 1; i <= 4; i++) cover.StudentConditionText.Add(Txt("StudentCondition" + i, go));
            cover.ActivityText = Txt("ActivityText", go);
            cover.TipsText = Txt("TipsText", go, "……");
            cover.OnlyShowText = Anim("OnlyShowText", go).gameObject;
            cover.OnlyShowText.AddComponent<Text>();
            cover.AboveCover = Obj("AboveCover", go).transform;
            return cover;
        }

        private static CanteenPanelDisplay BuildCanteen(GameObject canvas)
        {
            CanteenPanelDisplay canteen = Add<CanteenPanelDisplay>("CanteenPanel", canvas);
            canteen.FoodBox = Anim("FoodBox", canteen.gameObject, false);
            // FoodBox sits on the FoodBox animation's object, and the food text and add button are
            // its children.
            FoodBox box = canteen.FoodBox.gameObject.AddComponent<FoodBox>();
            box.FoodText = Txt("FoodText", box.gameObject);
            Btn("添加食材", box.gameObject, box.AddCookingMetial);
            canteen.Inventory = Anim("CanteenInventory", canteen.gameObject, false);
            Btn("关闭食堂", canteen.gameObject, canteen.CloseAndDestroy);
            return canteen;
        }
    }
}
