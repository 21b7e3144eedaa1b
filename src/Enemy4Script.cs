/*
 * Enemy variant whose periodic attack only logs a message and triggers nothing.
 */
using UnityEngine;

public class Enemy4Script : EnemySuperclass
{
    public GameObject projectile;
    public Transform spawnPoint;
    public override void EnemyAttack()
    {
        Debug.Log("Enemy 4 is out of ammo!");
    }
}
