using UnityEngine;

/// <summary>
/// The start: the script on the first scene's UI camera.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Start()
    {
        DataCenter.Instance.PlayerData.UICameraTrans = transform;
        SpriteSomeThing.Instance.Init();
        GameStateManager.Instance.ChangeGS<GSMain>();
    }
}
