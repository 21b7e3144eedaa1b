/*
 * Enemy variant whose periodic attack fires the Enemy2Attack animation trigger.
 */
using UnityEngine;

public class Enemy2Script : EnemySuperclass
{
    public override void EnemyAttack()
    {
        anim.SetTrigger("Enemy2Attack");
    }
}
