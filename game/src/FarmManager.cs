/*
 * Keeps every planted crop in one shared list and drives them together: SeedVegetable builds a
 * crop for a plot number and appends it, and DayGone and NewGameYear pass the daily or yearly tick
 * to each crop.
 */
using System.Collections.Generic;
using UnityEngine;

public class FarmManager : MonoBehaviour
{
    public static FarmManager Instance;
    public List<FarmVegetable> farmVegetables = new List<FarmVegetable>();

    private void Awake()
    {
        // The first instance to wake keeps Instance; later ones do not replace it.
        if (Instance == null)
        {
            Instance = this;
        }
    }
    /// <summary>
    /// 种下农作物
    /// </summary>
    /// <param name="seed"></param>
    /// <returns></returns>
    public FarmVegetable SeedVegetable( Seed seed,int posNum)
    {
        FarmVegetable f = new FarmVegetable(seed, posNum);
        farmVegetables.Add(f);
        return f;
    }

    public void NewGameYear()
    {
        //作物额外生长一天
        foreach (FarmVegetable v in farmVegetables)
        {
            v.FarmVegetableNewGameYear();
        }
    }

    /// <summary>
    /// 一天即将过去时农作物状态改变
    /// </summary>
    public void DayGone()
    {
        foreach(FarmVegetable v in farmVegetables)
        {
            v.FarmVegetableStatChange();
        }
    }
}
