using UnityEngine;

public class Miniboss1Script : EnemySuperclass
{
    public override void EnemyAttack()
    {
        // Called on the attack schedule set up by the base class Start.
        anim.SetTrigger("Enemy1Attack");
    }
}
