/*
 * Counts suspicion raised by the Yarn command raiseSuspicion and notifies OnSuspicionRaised
 * subscribers after each increment.
 */
using UnityEngine;
using Yarn.Unity;

public class GameController : MonoBehaviour
{
    public int maxSuspicion = 3;

    public int Suspicion { get; private set; }

    public event System.Action OnSuspicionRaised;

    [YarnCommand("raiseSuspicion")]
    public void RaiseSuspicion()
    {
        Suspicion++;
        OnSuspicionRaised?.Invoke();
    }
}
