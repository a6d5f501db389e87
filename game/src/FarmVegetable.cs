/*
 * Models one planted crop. Growth points in CurrentHealth rise on each day tick, on the new-year
 * bonus and on the ad boost. DetermineGrowStat clamps them to the seed's HealthNeed and maps them
 * onto growStat in thirds. Watering lasts one day tick, while a fertiliser bonus, once applied, is
 * added on every later day tick. Harvesting removes the crop from FarmManager's list and adds its
 * produce to the inventory.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;

public class FarmVegetable
{
    /// <summary>
    /// 生长天数
    /// </summary>
    public int GrowDay;
    /// <summary>
    /// 目标作物
    /// </summary>
    public string TargetVegetable;
    /// <summary>
    /// 使用种子
    /// </summary>
    public Seed seed;
    /// <summary>
    /// 作物养成度
    /// </summary>
    public int CurrentHealth;
    /// <summary>
    /// 肥料加成
    /// </summary>
    public int fertilizerEffect;
    /// <summary>
    /// 是否施肥
    /// </summary>
    public bool isFetilizered;
    /// <summary>
    /// 是否浇水
    /// </summary>
    public bool isWatering;
    /// <summary>
    /// 作物所处生长阶段
    /// </summary>
    public GrowStat growStat;
    /// <summary>
    /// 作物所处的菜地位置
    /// </summary>
    public int PosNum;


    public FarmVegetable(Seed seed, int posNum)
    {
        GrowDay = 0;
        TargetVegetable = seed.TargetVegetable;
        CurrentHealth = 0;
        fertilizerEffect = 0;
        isFetilizered = false;
        isWatering = false;
        growStat = GrowStat.种子期;
        PosNum = posNum;
        this.seed = seed;
    }

    /// <summary>
    /// Restores a saved crop and looks its seed up by name; watering is not saved, so it always
    /// starts false.
    /// </summary>
    public FarmVegetable( FarmVegetableSaver farmVegetableSaver )
    {
        GrowDay = farmVegetableSaver.GrowDay;
        TargetVegetable = farmVegetableSaver.TargetVegetable;
        CurrentHealth = farmVegetableSaver.CurrentHealth;
        fertilizerEffect = farmVegetableSaver.fertilizerEffect;
        isFetilizered = farmVegetableSaver.IsFetiliazed;
        isWatering = false;
        growStat = farmVegetableSaver.growStat;
        PosNum = farmVegetableSaver.PosNum;
        seed = (Seed)InventoryManager.Instance.GetGood(farmVegetableSaver.SeedName);
    }

    /// <summary>
    /// 农作物状态改变
    /// </summary>
    public void FarmVegetableStatChange()
    {
        // GrowDay counts every day tick, including those after the crop has matured.
        GrowDay++;
        //作物成熟不会改变状态
        if(growStat.Equals(GrowStat.成熟期))
        {
            return;
        }
        //天数加1时改变作物自然生长值
        int HealthChange = 5 + (int)Player.Instance.buffValue.作物自然生长量;
        //正在浇水加成
        if(isWatering)
        {
            // Example: with no buffs, a watered crop gains 5 + 10 = 15 before fertiliser. The
            // daily gain is then capped at a third of HealthNeed, so from day ticks alone a crop
            // needs at least three ticks to go from zero to full.
            HealthChange += 10 + (int)Player.Instance.buffValue.浇水效果;
        }
        //如果农作物施过肥就加成生长值

        HealthChange += fertilizerEffect;

        //确保生长值在范围以内
        HealthChange = Mathf.Clamp(HealthChange, 0, seed.HealthNeed/3);

        //增加生长值
        CurrentHealth += HealthChange;

        //根据状态更改生长进度,并且限制生长值范围
        DetermineGrowStat();

        ////不论是否浇水都会否定当前浇水状态
        isWatering = false;

    }

    /// <summary>
    /// 广告观看后直接快速长大
    /// </summary>
    public void FastGrowByAds()
    {
        // Adds three days of natural growth without water or fertiliser. Unlike the day tick, it
        // has no per-day cap and no check for a matured crop; the clamp still stops it at
        // HealthNeed.
        CurrentHealth += 3 * (5 + (int)Player.Instance.buffValue.作物自然生长量);
        //根据状态更改生长进度,并且限制生长值范围
        DetermineGrowStat();
    }

    /// <summary>
    /// 新年时作物额外生长一天，不会有浇水和肥料加成
    /// </summary>
    public void FarmVegetableNewGameYear()
    {
        //作物成熟不会改变状态
        if (growStat.Equals(GrowStat.成熟期))
        {
            return;
        }
        // Adds a flat 30 points, without the per-day cap of a third of HealthNeed that a normal
        // day tick applies.
        CurrentHealth += 30;
        //根据状态更改生长进度,并且限制生长值范围
        DetermineGrowStat();

        ////不论是否浇水都会否定当前浇水状态
        isWatering = false;
    }

    /// <summary>
    /// 限制生长值范围并改变生长状态
    /// </summary>
    private void DetermineGrowStat()
    {
        
        CurrentHealth = Mathf.Clamp(CurrentHealth, 0, seed.HealthNeed);
        //生长需求值约等于状态改变的3倍，通过判断当前健康状况是否超过几个生长状态改变农作物生长状态
        int stat = seed.HealthNeed / 3;
        int currentStat = CurrentHealth / stat;
        // growStat is the number of whole thirds reached plus one, so the GrowStat values must run
        // in order from 1. Example: HealthNeed 90 gives stat 30; health 45 gives 1, so value 2,
        // and health 90 gives 3, so value 4.
        growStat = (GrowStat)(currentStat + 1);
    }
    /// <summary>
    /// 为农作物浇水
    /// </summary>
    public void WarterIt()
    {
        isWatering = true;
    }
    /// <summary>
    /// 为农作物施肥
    /// </summary>
    public void FertilizeIt(int FettilizeEffect)
    {
        fertilizerEffect = FettilizeEffect;
        isFetilizered = true;
    }

    /// <summary>
    /// 收获农作物
    /// </summary>
    public int HavestThis()
    {
        // Always yields two of TargetVegetable; the caller shows the returned count.
        int Num = 2;
        // Once the crop removes itself from the shared list, later day ticks no longer reach it.
        FarmManager.Instance.farmVegetables.Remove(this);
        InventoryManager.Instance.GainGood(TargetVegetable, Num);
        return Num;
    }

}
