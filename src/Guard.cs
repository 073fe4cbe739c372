/*
 * Shows the guard and hides the button when the Yarn variable named by conditionID is true. A
 * missing or false value shows the button instead.
 */
using UnityEngine;
using Yarn.Unity;

public class Guard : MonoBehaviour
{
    public string conditionID = "$hasSeenBackroom";
    public InMemoryVariableStorage yarnVariables;
    public GameObject button;
    public GameObject guard;

    public void Check()
    {
        Value _value = yarnVariables.GetValue(conditionID);

        if (_value != null && _value.AsBool)
        {
            guard.SetActive(true);
            button.SetActive(false);
        }
        else
        {
            guard.SetActive(false);
            button.SetActive(true);
        }
    }
}
