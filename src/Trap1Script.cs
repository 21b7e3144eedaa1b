using UnityEngine;

/// <summary>
/// Damage on contact comes from TrapSuperclass.
/// </summary>
public class Trap1Script : TrapSuperclass
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
