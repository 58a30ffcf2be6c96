using UnityEngine;

public class Role : MonoBehaviour
{
    public RoleAnimController AnimController { get { return GetComponent<RoleAnimController>(); } }
}

/// <summary>
/// Plays the role's moves through the Animator's triggers.
/// </summary>
public class RoleAnimController : MonoBehaviour
{
    public void Jump()
    {
        GetComponent<Animator>().SetTrigger("Jump");
    }

    public void Attack()
    {
        GetComponent<Animator>().SetTrigger("Attack");
    }
}
