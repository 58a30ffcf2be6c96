using UnityEngine;

/// <summary>
/// Finds the role the player runs with, on a "Role" root object made the first time.
/// </summary>
public class RoleService : SingletonNoMono<RoleService>
{
    private Role mRole;

    public Role GetRunningRole()
    {
        if (!mRole)
            mRole = new GameObject("Role").AddComponent<Role>();
        return mRole;
    }
}
