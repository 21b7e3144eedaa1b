/*
 * Boss enemy whose scheduled attack randomly fires one of two animation triggers, or none.
 */
using UnityEngine;

public class Boss1Script : EnemySuperclass
{
    public override void EnemyAttack()
    {
        Debug.Log("BossAttack");

        // The integer overload returns 0, 1 or 2, so a roll of 2 fires nothing.
        float rand = Random.Range(0, 3);
        print("Attack Choiche: " + rand);
        if (rand < 1)
        {
            anim.SetTrigger("Enemy1Attack");
            Debug.Log("Attack1");
        }
        else if (rand < 2)
        {
            anim.SetTrigger("Enemy2Attack");
            Debug.Log("attack2");
        }
    }
}
