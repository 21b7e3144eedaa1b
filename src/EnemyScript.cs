/*
 * Enemy variant whose periodic attack fires the Enemy1Attack animation trigger.
 */
using UnityEngine;

public class EnemyScript : EnemySuperclass
{
   public override void EnemyAttack()
    {
        anim.SetTrigger("Enemy1Attack");
    }

}
