/*
 * Shows the GameController's suspicion as an image fill ratio. The fill animates toward each new
 * value when OnSuspicionRaised fires, and the image turns red once full. Check shows or hides the
 * bar from the Yarn variable $hasSeenBackroom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Yarn.Unity;

public class SuspicionBar : MonoBehaviour
{
    public Image fillImage;
    public GameController gameController;
    public InMemoryVariableStorage yarnVariables;

    public float fillStepDuration = 1f;

    private void Awake() {
        gameController.OnSuspicionRaised+=UpdateUI;
    }

    private void Start() {
        // Casting to float keeps the ratio fractional: suspicion 3 of max 10 gives a fill of 0.3.
        fillImage.fillAmount = (float) gameController.Suspicion / gameController.maxSuspicion;
    }

    public void Check()
    {
        Value _value = yarnVariables.GetValue("$hasSeenBackroom");

        // A missing variable hides the bar, as a false one does.
        if (_value != null && _value.AsBool)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void UpdateUI() {
        Debug.Log("Update BAR");
        // Stopping the previous animation makes the new one start from the current partial fill.
        StopAllCoroutines();
        StartCoroutine(IncreaseFillToTarget((float)gameController.Suspicion / gameController.maxSuspicion));
    }

    IEnumerator IncreaseFillToTarget(float target)
    {
        var start = fillImage.fillAmount;
        var progress = 0f;

        while (progress < 1f)
        {
            progress += (1f / fillStepDuration) * Time.deltaTime;
            fillImage.fillAmount = Mathf.Lerp(start, target, progress);
            yield return null;
        }
        fillImage.fillAmount = target;
        // Red is set only when the final fill is exactly 1.
        if (fillImage.fillAmount == 1f) {
            fillImage.color = Color.red;
        }
    }
}
