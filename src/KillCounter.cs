using UnityEngine;
using UnityEngine.UI;

public class KillCounter : MonoBehaviour
{
    public int killedEnemy;
    public Text killCount;
    public int needKill;
    UIGame uigame;
    public Text mission;
    float coins;
    bool rewardPending;
    // Start is called before the first frame update
    void Start()
    {
        // Level 1 needs 20 kills and level 2 needs 30.
        needKill = 10 + MApplication.CurrentLevel*10;
        uigame = FindObjectOfType<UIGame>();
        mission.text = "KILL ALL ROBOTS";
        rewardPending = true;

    }

    public void EnemyDead(int count)
    {
        killedEnemy += count;
        killCount.text = killedEnemy.ToString();
    }
    void Update()
    {
        if (killedEnemy == needKill)
        {
            if (rewardPending)
            {
                // GetFloat returns 0 when "coins" is unset. rewardPending keeps the 50-coin reward and
                // level completion to a single time.
                coins = PlayerPrefs.GetFloat("coins");

                coins += 50;
                PlayerPrefs.SetFloat("coins", coins);
                uigame.Complete(true, 3);
                rewardPending = false;
            }
        }
       
    }

    
}
