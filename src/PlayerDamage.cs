/*
 * Tracks player health: Damage lowers it, and a healthBox trigger heals 20 up to 100. Each change
 * is sent to UIGame, and a loss is reported at zero.
 */
using UnityEngine;

public class PlayerDamage : MonoBehaviour
{
    private UIGame uigame;

    public int health = 100;     //游戏角色的血量

    void Start()
    {
        uigame = GameObject.FindObjectOfType<UIGame>();
    }

    void Update()
    {

    }

    public void Damage(int damage)//玩家受到伤害的方法
    {
        health -= damage;//健康值减少
        uigame.SetHP(health);
        // This runs on every hit while health is at or below zero, not only on the first.
        if (health <= 0)
        {
            uigame.Complete(false, 0);
        }

    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("healthBox") && health < 100)
        {
            health += 20;
            // For example, 90 + 20 = 110 is clamped to 100.
            if (health > 100)
            {
                health = 100;
            }
            if (uigame != null)
            {
                uigame.SetHP(health);
            }
            // A box is used up only when it heals. At full health it is left in place.
            Destroy(col.gameObject);
        }
    }

}
