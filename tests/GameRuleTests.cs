using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The rules that the game's features rest on, with the fewest objects they need.</summary>
    public class GameRuleTests
    {
        /// <summary>
        /// Each component gets a new root object of its own, named after the type.
        /// </summary>
        private static T Make<T>() where T : Component, new()
        {
            return new GameObject(typeof(T).Name).AddComponent<T>();
        }

        /// <summary>
        /// The scene is static and shared, so each test starts from an empty one. Player exists
        /// first because the rules reach it through Player.Instance.
        /// </summary>
        public GameRuleTests()
        {
            Scene.Clear();
            Make<Player>();
        }

        [Fact]
        public void CropGrowsEachDayByWaterAndFertiliserUpToAThirdAndStopsWhenRipe()
        {
            FarmVegetable crop = new FarmVegetable(new Seed("白菜种子", "白菜", 90), 1);
            // With a 90-day crop, one unwatered day is expected to give 5.
            crop.FarmVegetableStatChange();
            Assert.Equal((5, GrowStat.种子期), (crop.CurrentHealth, crop.growStat));
            // Watering adds 15, which gives 20, and the watered flag is cleared by the day's
            // change.
            crop.WarterIt();
            crop.FarmVegetableStatChange();
            Assert.Equal(20, crop.CurrentHealth);
            Assert.False(crop.isWatering);
            // Fertiliser of 5 is expected to add 10, which gives 30. Fertiliser of 100 is held to
            // a third of 90, so it adds 30 and gives 60.
            crop.FertilizeIt(5);
            crop.FarmVegetableStatChange();
            Assert.Equal((30, GrowStat.发芽期), (crop.CurrentHealth, crop.growStat));
            crop.FertilizeIt(100);
            crop.FarmVegetableStatChange();
            Assert.Equal((60, GrowStat.成长期), (crop.CurrentHealth, crop.growStat));
            // Two more days reach 90 and stop there as ripe on day 6.
            crop.FarmVegetableStatChange();
            crop.FarmVegetableStatChange();
            Assert.Equal((90, GrowStat.成熟期, 6), (crop.CurrentHealth, crop.growStat, crop.GrowDay));
        }

        [Fact]
        public void NewYearAndAdGrowthIgnoreTheDailyCap()
        {
            Make<FarmManager>();
            FarmVegetable crop = FarmManager.Instance.SeedVegetable(new Seed("萝卜种子", "萝卜", 60), 2);
            // A new year gives 30 of 60 in one step, above the daily third of 20. Each ad adds 15,
            // and growth stops at the crop's 60.
            FarmManager.Instance.NewGameYear();
            Assert.Equal((30, GrowStat.发芽期), (crop.CurrentHealth, crop.growStat));
            crop.FastGrowByAds();
            Assert.Equal((45, GrowStat.成长期), (crop.CurrentHealth, crop.growStat));
            crop.FastGrowByAds();
            FarmManager.Instance.NewGameYear();
            Assert.Equal((60, GrowStat.成熟期), (crop.CurrentHealth, crop.growStat));
        }

        [Fact]
        public void StaminaIsSpentOnlyWhenEnoughAndRecoversToTheMaximum()
        {
            UIPanelManager panels = Make<UIPanelManager>();
            panels.GlobalMessageText = panels.gameObject.AddComponent<Text>();
            // 101 is one more than the full 100, so nothing is spent and the message shows. Two
            // recoveries of 60 from 0 stop at 100, not 120.
            Assert.False(Player.Instance.TryConsumAction(101));
            Assert.Equal("体力不足", panels.GlobalMessageText.text);
            Assert.True(Player.Instance.TryConsumAction(100));
            Assert.Equal(0, Player.Instance.ActionPoint);
            Player.Instance.ActionPointRecover(60);
            Player.Instance.ActionPointRecover(60);
            Assert.Equal(100, Player.Instance.ActionPoint);
        }

        [Fact]
        public void FarmingExperienceUnlocksFertiliser()
        {
            // One point short of the threshold does not unlock fertiliser; the last point does.
            Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, Player.施肥所需农经验 - 1, false);
            Assert.DoesNotContain("施肥", Player.Instance.buffValue.开启功能记录);
            Player.Instance.GainPlayerPropertyExperience(PlayerPropertyType.农, 1, false);
            Assert.Contains("施肥", Player.Instance.buffValue.开启功能记录);
        }

        [Fact]
        public void InventoryLosesNothingWhenThereIsTooLittle()
        {
            InventoryManager inventory = Make<InventoryManager>();
            // A request for more than is held takes nothing, so the starting 2 stay. Taking
            // exactly 2 removes the entry, after which a lookup gives null.
            Assert.False(inventory.LoseGood("肥料", 3));
            Assert.False(inventory.LoseGood("作业本", 1));
            Assert.Equal(2, inventory.GetInventory("肥料").Amout);
            Assert.True(inventory.LoseGood("肥料", 2));
            Assert.Null(inventory.GetInventory("肥料"));
            inventory.GainGood("肥料", 1);
            inventory.GainGood("肥料", 1);
            Assert.True(inventory.ContainGood("肥料", 2));
            Assert.Equal(new[] { "白菜种子", "萝卜种子" }, inventory.GetOneTypeInventory(ConsumableType.种子).ConvertAll(i => i.GoodName));
        }

        [Fact]
        public void TheHookCatchesOnlyNearTheCentre()
        {
            Make<FishingManager>();
            GetFishPanel panel = Make<GetFishPanel>();
            panel.ResultText = panel.gameObject.AddComponent<Text>();
            panel.fishHook = Make<FishHook>();
            // A hook just beyond 可钓宽度 misses, while one at exactly -可钓宽度 catches, so the edge
            // counts on either side.
            panel.fishHook.transform.localPosition = new Vector3(GetFishPanel.可钓宽度 + 0.1f, 10, 0);
            panel.CheckFishhookGetFish();
            Assert.Equal((false, "鱼跑掉了……"), (panel.IsGetFish, panel.ResultText.text));
            panel.fishHook.transform.localPosition = new Vector3(-GetFishPanel.可钓宽度, 10, 0);
            panel.CheckFishhookGetFish();
            Assert.True(panel.IsGetFish);
        }

        [Fact]
        public void BetterCastsReachHarderFish()
        {
            FishingManager fishing = Make<FishingManager>();
            bool hardAtLowQuality = false, veryHardAtBest = false;
            // 300 rounds make a VeryHard fish at quality 1 all but certain, while at 0.3 no fish
            // may ever reach Hard.
            for (int i = 0; i < 300; i++)
            {
                fishing.GenerateCurrentFish(0.3f);
                hardAtLowQuality |= fishing.CurrentFishDifficulty >= FishDifficulty.Hard;
                fishing.GenerateCurrentFish(1);
                veryHardAtBest |= fishing.CurrentFishDifficulty == FishDifficulty.VeryHard;
            }
            Assert.False(hardAtLowQuality);
            Assert.True(veryHardAtBest);
        }

        [Theory]
        [InlineData(20, "超完美！")]
        [InlineData(18, "还不错！")]
        [InlineData(17, "一般般！")]
        [InlineData(13, "不给力！")]
        public void TheBarFrameAtTheClickGivesTheCastQuality(int frame, string result)
        {
            TestHost h = new TestHost().Run("click 去钓鱼");
            Animator bar = h.Host.Find("StrengthBar").GetComponent<Animator>();
            // A speed of 0 stops the Animator stepping sprites, so the hand-set frame is the one
            // read at the press.
            bar.speed = 0;
            bar.GetComponent<Image>().sprite = new Sprite { name = "scrollbar" + frame };
            h.Run("press");
            Assert.Equal(result, h.Text("CastResult"));
            Assert.True(h.Live("FishHook"));
        }
    }
}
