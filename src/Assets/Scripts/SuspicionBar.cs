using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Yarn.Unity;

public class SuspicionBar : MonoBehaviour
{
    public Image fillIamge;
    public GameController gameController;
    public InMemoryVariableStorage yarnVariables;

    public float fillStepDuration = 1f;

    private void Awake() {
        gameController.OnSuspicionRaised+=UpdateUI;
    }

    private void Start() {
        fillIamge.fillAmount = (float) gameController.Suspicion / (float) gameController.maxSuspicion;
    }

    public void Check()
    {
        Value _value = yarnVariables.GetValue("$hasSeenBackroom");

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
        StopAllCoroutines();
        StartCoroutine(IncreaseFillToTarget((float)gameController.Suspicion /(float) gameController.maxSuspicion ));
    }

    IEnumerator IncreaseFillToTarget(float target)
    {
        var start = fillIamge.fillAmount;
        var progress = 0f;

        while (progress < 1f)
        {
            progress += (1f / fillStepDuration) * Time.deltaTime;
            fillIamge.fillAmount = Mathf.Lerp(start, target, progress);
            yield return null;
        }
        fillIamge.fillAmount = target;
        if (fillIamge.fillAmount == 1f) {
            fillIamge.color = Color.red;
        }
    }
}
