/*
 * Counts down timerDuration seconds after Run, showing the whole seconds left in a text field. It
 * invokes OnStop when time runs out or when Stop is called.
 */
using UnityEngine;
using UnityEngine.Events;
using TMPro;

public class Timer : MonoBehaviour
{
    public TextMeshProUGUI timeDisplay;
    public float timerDuration = 15f;

    public UnityEvent OnStop;

    float elapsed;
    bool running;

    public void Run() {
        Debug.Log("Timer: RUN");
        elapsed = 0.0f;
        running = true;
    }

    void Update()
    {
        if (running) {
            elapsed += Time.deltaTime;

            // Ceil keeps 0 from showing early: with duration 15 and 14.2 seconds elapsed, the
            // display shows 1.
            timeDisplay.text = Mathf.Clamp(
                Mathf.Ceil(timerDuration-elapsed),
                0.0f, timerDuration
            ).ToString();

            if (elapsed >= timerDuration) {
                Stop();
            }
        }
    }

    public void Stop() {
        Debug.Log("Timer: STOP");
        running = false;
        OnStop.Invoke();
    }
}
