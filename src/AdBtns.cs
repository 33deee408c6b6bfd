using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Gives the reward once the reward video has been watched; the scene wires what it is.
/// </summary>
public class AdBtns : MonoBehaviour
{
    [SerializeField]
    UnityEvent onReward;

    public void CallBack()
    {
        onReward.Invoke();
    }
}
