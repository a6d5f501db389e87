using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The game's features, one test each, through the host's scene by clicks and frames.</summary>
    public class GameTests
    {
        /// <summary>
        /// The cast fails if the good under this name is not a Seed.
        /// </summary>
        private static Seed Cabbage { get { return (Seed)InventoryManager.Instance.GetGood("白菜种子"); } }
        /// <summary>
        /// Yields 0 when there is no inventory entry for the good at all.
        /// </summary>
        private static int Amount(string good) { return InventoryManager.Instance.GetInventory(good)?.Amout ?? 0; }
        /// <summary>
        /// Experience is kept in an array indexed by the enum's int value.
        /// </summary>
        private static int Farming { get { return Player.Instance.PropertyExperience[(int)PlayerPropertyType.农]; } }

        [Fact]
        public void StaminaAdGivesFiftyActionPoints()
        {
            TestHost h = new TestHost();
            Player.Instance.ActionPoint = 10;
            // Each ad adds 50 but is capped at 100: 10 → 60, then 60 + 50 = 110 → 100.
            h.Run("click 获得体力");
            Assert.Equal(60, Player.Instance.ActionPoint);
            Assert.Contains(AdsType.获得体力, GameManager.Instance.AdsRecord);
            h.Run("click 获得体力");
            Assert.Equal(100, Player.Instance.ActionPoint);
        }

        [Fact]
        public void FarmAdGrowsEveryCropThreeDaysOnce()
        {
            TestHost h = new TestHost();
            FarmVegetable crop = FarmManager.Instance.SeedVegetable(Cabbage, 1);
            // The crop is seeded before the panel opens, so the ad applies to it.
            h.Run("click 去菜地", "click FarmAdsBtn");
            Assert.Equal(15, crop.CurrentHealth);
            // The button goes away once used, and stays away on a later visit after time has
            // passed.
            Assert.False(h.Live("FarmAdsBtn"));
            Assert.Contains(AdsType.获得生长值, GameManager.Instance.AdsRecord);
            h.Run("click 离开菜地", "wait 1", "click 去菜地");
            Assert.False(h.Live("FarmAdsBtn"));
        }

        [Fact]
        public void FarmPanelDrawsRowsAndPlotsAndShowsGrowth()
        {
            TestHost h = new TestHost();
            // This record unlocks the first row only: Line3 shows, while Line4 stays behind its
            // lock.
            Player.Instance.buffValue.开启功能记录.Add("解锁第一排菜地");
            FarmManager.Instance.SeedVegetable(Cabbage, 4);
            h.Run("click 去菜地");
            Assert.True(h.Live("Line3") && h.Live("Line4Lock"));
            // Plot 1 has no crop, so it draws no image.
            Assert.False(h.Live("Line3Lock") || h.Live("Line4") || h.Live("Plot1Img"));
            Assert.Equal("白菜1", h.Host.Find("Plot4Img").GetComponent<UnityEngine.UI.Image>().sprite.name);
            h.Run("click Plot4");
            Assert.Equal("这是白菜种子，还没发芽呢，希望它快快长大。", h.Text("DialogueContent"));
            h.Run("click 继续");
            // A fresh crop starts at 0 of the 90 it needs.
            Assert.Equal("（作物目前的成长情况：0/90）", h.Text("DialogueContent"));
            h.Run("click 继续", "click 离开菜地");
            // The cover fades for one second before the panel and cover are removed.
            Assert.True(h.Live("BlackCover"));
            h.Run("wait 1");
            Assert.False(h.Live("FarmPanel") || h.Live("BlackCover"));
        }

        [Fact]
        public void SowingAndWateringCostStaminaAndGiveExperience()
        {
            // Sowing opens its tool only after the intro line and a 0.5 s transition. The starting
            // stock is five seeds.
            TestHost h = new TestHost().Run("click 去菜地", "click 播种", "click 继续", "wait 0.5");
            Assert.Equal("白菜种子×5", h.Text("Good1Text"));
            // Two seeds for three plot clicks, so the third click finds none.
            InventoryManager.Instance.GetInventory("白菜种子").Amout = 2;
            h.Run("click Good1", "click Plot1", "click Plot2", "click Plot3");
            Assert.Equal("点击空位种植，体力消耗3点", h.Text("OperateContent"));
            Assert.Equal("种子用完了!", h.Text("GlobalMessage"));
            // Only the two sowings are charged at 3 each: 100 − 6 = 94. The failed third click
            // costs nothing.
            Assert.Equal((94, 0, "×0"), (Player.Instance.ActionPoint, Amount("白菜种子"), h.Text("OperateGoodAmount")));
            Assert.Equal(2, FarmManager.Instance.farmVegetables.Count);
            Assert.True(h.Live("SeedingAni"));
            h.Run("click 结束作业", "wait 1", "click 继续");
            // Two plots sown at 2 experience each.
            Assert.Equal("获得：农经验+4", h.Text("DialogueContent"));
            h.Run("click 继续", "click 浇水", "click 继续", "wait 0.5", "click Plot1", "click Plot1", "click 结束作业", "wait 1");
            // The second click on an already watered plot costs nothing: 94 − 3 = 91, and
            // experience is 4 + 1 = 5.
            Assert.Equal((91, 5), (Player.Instance.ActionPoint, Farming));
            Assert.True(FarmManager.Instance.farmVegetables[0].isWatering && h.Live("Plot1Water"));
        }

        [Fact]
        public void FertilisingWaitsForFarmingSkill()
        {
            TestHost h = new TestHost();
            FarmVegetable crop = FarmManager.Instance.SeedVegetable(Cabbage, 1);
            h.Run("click 去菜地", "click 施肥");
            Assert.Equal("现在还不太会施肥啊，需要等种植技能再提高一些。", h.Text("DialogueContent"));
            h.Run("click 继续");
            // Grants exactly the threshold, so the next attempt passes.
            Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, Player.施肥所需农经验, false);
            h.Run("click 施肥", "click 继续", "wait 0.5", "click Good1", "click Plot1", "click 结束作业", "wait 1");
            // One fertilising costs 3 points (100 − 3 = 97) and uses one bag of fertiliser.
            Assert.Equal((5, 1, 97), (crop.fertilizerEffect, Amount("肥料"), Player.Instance.ActionPoint));
            Assert.True(h.Live("Plot1Fetilize"));
            Assert.Equal(Player.施肥所需农经验 + 2, Farming);
        }

        [Fact]
        public void HarvestTakesRipeCropsAndClearingAsksFirst()
        {
            TestHost h = new TestHost();
            FarmVegetable ripe = FarmManager.Instance.SeedVegetable(Cabbage, 1);
            // Both the full 90 and the ripe stage are set. The crop in plot 2 stays young.
            ripe.CurrentHealth = 90;
            ripe.growStat = GrowStat.成熟期;
            FarmVegetable young = FarmManager.Instance.SeedVegetable(Cabbage, 2);
            h.Run("click 去菜地", "click 收获或铲除", "click 继续");
            Assert.Equal("收获", h.Text("CenterOption1Text"));
            // Plot 2 is clicked first; being unripe, it yields nothing and costs nothing.
            h.Run("click CenterOption1", "click 继续", "wait 0.5", "click Plot2", "click Plot1");
            // One harvest yields 2 cabbages and costs 3 points.
            Assert.Equal((2, "+2", 97), (Amount("白菜"), h.Text("HavestNum"), Player.Instance.ActionPoint));
            h.Run("click 结束作业", "wait 1").Advance();
            Assert.Equal(3, Farming);
            // Clearing asks for confirmation, so the young crop is still there until it is
            // confirmed.
            h.Run("click 收获或铲除", "click 继续", "click CenterOption2", "click 继续", "click Plot2");
            Assert.Contains(young, FarmManager.Instance.farmVegetables);
            h.Run("click 确认铲除");
            // The harvested crop left the list too, so nothing remains.
            Assert.Empty(FarmManager.Instance.farmVegetables);
            Assert.False(h.Live("Plot2Img") || h.Live("ComfirmPanel"));
        }

        [Fact]
        public void ReviewLessonLeadsToAfterClassWithTheFirstDayGifts()
        {
            TestHost h = new TestHost().Run("click 复习", "click 确认安排");
            Assert.True(h.Live("Jiangjie"));
            h.Run("wait 3");
            Assert.Equal(15, GameManager.Instance.StudentList[0].知识);
            Assert.Equal("似乎第一堂课的效果还不错嘛。", h.Text("DialogueContent"));
            h.Advance();
            // The first-day gifts arrive only after the dialogue is read through.
            Assert.Equal((3, 4), (Amount("作业本"), Amount("活动器材")));
            Assert.True(h.Live("AfterClassOptions") && !h.Live("BlackCover") && !h.Live("ArrangeReviewPanel"));
            Assert.True(PlayerPrefs.HasKey(GameManager.存档键));
        }

        [Fact]
        public void QuizNeedsAPaperAndCostsByThePapersUsed()
        {
            TestHost h = new TestHost().Run("click 小测验");
            Assert.Equal("还没选择试卷呢，要先选试卷，才能安排测验。", h.Text("DialogueContent"));
            // A paper is chosen here. The test then cuts the stock to 2, leaving option 3
            // unaffordable.
            h.Run("click 继续", "click 选择试卷", "click Good1", "click 小测验", "click ReviewOption3");
            InventoryManager.Instance.GetInventory("试卷").Amout = 2;
            h.Run("click 小测验", "click ReviewOption3", "click 确认安排");
            // A dimmed option is not selectable, so confirming finds no amount chosen.
            Assert.Equal(0.5f, h.Host.Find("ReviewOption3").GetComponent<CanvasGroup>().alpha);
            Assert.Equal("还没选择今天要测试多少份试卷呢。", h.Text("DialogueContent"));
            h.Run("click 继续", "click ReviewOption2", "click 确认安排");
            // Option 2 uses both remaining papers and costs 30 points.
            Assert.Equal((70, 0), (Player.Instance.ActionPoint, Amount("试卷")));
            Assert.True(h.Live("SmallExam"));
            h.Run("wait 3");
            Assert.Equal(20, GameManager.Instance.StudentList[3].知识);
            Assert.True(h.Live("AfterClass"));
        }

        [Fact]
        public void ChattingNeedsOneStudentAndEndsTheDay()
        {
            TestHost h = new TestHost().ToAfterClass().Run("click 谈话", "wait 1", "click 确认学生");
            Assert.Equal("请先选择一名学生！", h.Text("GlobalMessage"));
            // Only one student can be chosen: the second click replaces the first, so only
            // Student2's mood rises to 60.
            h.Run("click Student1", "click Student2", "click 确认学生");
            Assert.Equal((50, 60, 85), (GameManager.Instance.StudentList[0].心情, GameManager.Instance.StudentList[1].心情, Player.Instance.ActionPoint));
            Assert.True(h.Live("DayToNightAni"));
            h.Run("wait 3");
            // Ending the day refills action points to 100.
            Assert.Equal((2, 100), (GameManager.Instance.Timer.Day, Player.Instance.ActionPoint));
            Assert.True(h.Live("ArrangeReviewPanel") && !h.Live("AfterClass"));
        }

        [Fact]
        public void TutoringTakesTwoOrMoreStudentsAndANotebookEach()
        {
            TestHost h = new TestHost().ToAfterClass().Run("click 补课", "wait 1", "click Student1", "click 确认学生");
            Assert.Equal("请先选择至少两名学生！", h.Text("GlobalMessage"));
            h.Run("click Student2", "click Student3");
            // One notebook per student, and three were in stock.
            Assert.Equal("3/3", h.Text("GoodConsumNum"));
            h.Run("click 确认学生", "wait 2");
            Assert.Equal((0, 85), (Amount("作业本"), Player.Instance.ActionPoint));
            Assert.Equal("放学后，认真地给同学们补了一堂课。", h.Text("OnlyShowText"));
            h.Run("wait 5");
            // The tutored third student gains 10 over the fourth, who was left out.
            Assert.Equal((25, 15), (GameManager.Instance.StudentList[2].知识, GameManager.Instance.StudentList[3].知识));
            Assert.Equal(2, GameManager.Instance.Timer.Day);
        }

        [Fact]
        public void OutsideActivitySpendsEquipmentAndCheersEveryone()
        {
            TestHost h = new TestHost().ToAfterClass().Run("click 课外活动", "click 确认课外活动");
            // One of the four items of equipment is used.
            Assert.Equal(3, Amount("活动器材"));
            Assert.True(h.Live("MoveToOuside"));
            h.Run("wait 2");
            Assert.True(h.Live("OutsideActivity"));
            h.Run("wait 5");
            Assert.All(GameManager.Instance.StudentList, s => Assert.Equal(60, s.心情));
            Assert.Equal(2, GameManager.Instance.Timer.Day);
        }

        [Fact]
        public void DayEndGrowsCropsAndANewYearGrowsThemAgain()
        {
            TestHost h = new TestHost().ToAfterClass();
            FarmVegetable crop = FarmManager.Instance.SeedVegetable(Cabbage, 1);
            crop.WarterIt();
            // The last day of the year, so ending it rolls over to year 2, day 1.
            GameManager.Instance.Timer.Day = GameTimer.每年天数;
            // Cleared so that the test can see the day end set it again.
            GameManager.Instance.isFastGrowAdsAppear = false;
            h.Run("click 自由活动", "wait 3");
            Assert.Equal((15 + 30, 2, 1), (crop.CurrentHealth, GameManager.Instance.Timer.Year, GameManager.Instance.Timer.Day));
            Assert.True(GameManager.Instance.isFastGrowAdsAppear);
        }

        [Fact]
        public void ANewRunResumesAfterClassWithTheCropsAndTheYearlyGift()
        {
            TestHost first = new TestHost();
            FarmVegetable crop = FarmManager.Instance.SeedVegetable(Cabbage, 3);
            // The fertiliser and the stat change are applied before the save, so the loaded crop
            // must carry them.
            crop.FertilizeIt(5);
            crop.FarmVegetableStatChange();
            first.ToAfterClass();
            // The same save path makes this host resume the first one's save.
            TestHost second = new TestHost(null, first.SavePath);
            Assert.True(second.Live("BlackCover"));
            Assert.Equal("额，好像一不小心打了个盹，刚刚下课呢，现在应该和同学们做点什么课外活动呢？", second.Text("DialogueContent"));
            FarmVegetable loaded = Assert.Single(FarmManager.Instance.farmVegetables);
            Assert.Equal((10, 5, true, 3, "白菜种子"), (loaded.CurrentHealth, loaded.fertilizerEffect, loaded.isFetilizered, loaded.PosNum, loaded.seed.GoodName));
            Assert.Equal((3, 4, 15), (Amount("作业本"), Amount("活动器材"), GameManager.Instance.StudentList[0].知识));
            second.Run("wait 1", "click 继续");
            Assert.False(second.Live("BlackCover"));
            Assert.Equal("新学年到了，学校送来了这一年的教学用品。", second.Text("DialogueContent"));
            second.Advance();
            // The new year's gift adds 3 notebooks to the 3 from the first day.
            Assert.Equal(6, Amount("作业本"));
            // A run started again from the same save does not hand out the yearly gift a second
            // time.
            TestHost third = new TestHost(null, first.SavePath).Run("click 继续");
            Assert.Equal(6, Amount("作业本"));
            third.Advance().Run("click 去菜地", "click 播种", "click 继续", "wait 0.5", "click Good1", "click Plot1", "click 结束作业", "wait 1", "click 继续");
            // A single sowing gives 2 experience.
            Assert.Equal("获得：农经验+2", third.Text("DialogueContent"));
        }

        [Fact]
        public void ACastAndADroppedHookLandAFish()
        {
            TestHost h = new TestHost().Run("click 去钓鱼", "press");
            Assert.Equal("不给力！", h.Text("CastResult"));
            string fish = FishingManager.Instance.CurrentFish;
            Assert.Contains(fish, new[] { "小鲫鱼", "鲤鱼" });
            // The wait covers however long the bite takes.
            h.Run("click 放钩", "wait 100");
            Assert.Equal("钓到了" + fish + "！", h.Text("FishResult"));
            Assert.False(h.Live("FishHook"));
            Assert.Equal(1, Amount(fish));
        }

        [Fact]
        public void CanteenHandsUnusedMaterialsBackOnClose()
        {
            TestHost h = new TestHost();
            InventoryManager.Instance.GainGood("白菜", 2);
            h.Run("click 去食堂", "click 添加食材", "click Good1");
            // Adding a material moves it out of the inventory at once.
            Assert.Equal(("白菜×1", 1), (h.Text("FoodText"), Amount("白菜")));
            h.Run("click 关闭食堂", "wait 0.5");
            // Closing returns it: 1 + 1 = 2.
            Assert.Equal(2, Amount("白菜"));
            Assert.False(h.Live("CanteenPanel"));
        }
    }
}
