/*
 * Moves a fishing hook. Before a bite it swings sideways on each frame between the bounds set by
 * SetHookAtBegginning for the difficulty. After BeggingToGetFish it drops, turns back up below y
 * 14 and, above y 274, asks FishingPanel to show the catch panel.
 */
using UnityEngine;

public class FishHook : MonoBehaviour
{
    bool MoveLeft;
    bool MoveDowm = true;
    /// <summary>
    /// Units per frame in local space; dropping and rising use six times this.
    /// </summary>
    float Speed = 0.01f;
    bool stop;
    public GetFishPanel getFishPanel;
    public FishingPanel fishingPanel;
    public bool IsGetFish = false;

    float SwingHalfWidth;

    void Update()
    {

        if (!IsGetFish)
        {
            Moving();
        }
        else
        {
            ToGetFish();
        }
    }

    /// <summary>
    /// 不同鱼的位置
    /// </summary>
    /// <param name="fishDifficulty"></param>
    public void SetHookAtBegginning(FishDifficulty fishDifficulty)
    {
        switch (fishDifficulty)
        {
            case FishDifficulty.Easy:
                // Easy and Nomal give width 0, so the hook only wobbles about the centre; Hard
                // swings 50 either side and VeryHard 30.
                SwingHalfWidth = 0;
                break;
            case FishDifficulty.Nomal:
                SwingHalfWidth = 0;
                break;
            case FishDifficulty.Hard:
                SwingHalfWidth = 50;
                break;
            case FishDifficulty.VeryHard:
                SwingHalfWidth = 30;
                break;
        }
    }

    public void BeggingToGetFish()
    {
        IsGetFish = true;
    }

    private void ToGetFish()
    {
        // Below y 14 the hook turns upward and checks for a fish; the check runs on each frame the
        // hook stays below 14.
        if (transform.localPosition.y < 14)
        {
            MoveDowm = false;
            getFishPanel.CheckFishhookGetFish();
        }
        // Rising above y 274 ends the cast by showing the catch panel.
        if (transform.localPosition.y > 274)
        {
            stop = true;
            fishingPanel.ShowGetFishPanel();
        }
        if (MoveDowm)
        {
            transform.Translate(new Vector2(0, -Speed * 6));
        }
        else
        {
            transform.Translate(new Vector2(0, Speed * 6));
        }
    }
    private void Moving()
    {
        // Turns around at -SwingHalfWidth and +SwingHalfWidth, so it swings back and forth across the
        // centre.
        if (transform.localPosition.x < -SwingHalfWidth)
        {
            MoveLeft = false;
        }
        if (transform.localPosition.x > SwingHalfWidth)
        {
            MoveLeft = true;
        }
        if (MoveLeft)
        {
            transform.Translate(new Vector2(-Speed, 0));
        }
        else
        {
            transform.Translate(new Vector2(Speed, 0));
        }
    }
}
