/*
 * Resets the floppy and plush Yarn flags to false on Awake, then shows each item icon whenever its
 * flag is true.
 */
using UnityEngine;
using Yarn.Unity;
using UnityEngine.UI;

public class CounterItems : MonoBehaviour
{
    public string floppyKey = "$gotFloppy";
    public string plushKey = "$gotPlush";

    public InMemoryVariableStorage yarnVariables;
    
    public Image plush;
    public Image floppy;

    private void Awake() {
        yarnVariables.SetValue(floppyKey, false);
        yarnVariables.SetValue(plushKey, false);
    }

    void Update()
    {
        // This is polled every frame, so the icons follow dialogue changes without events.
        floppy.gameObject.SetActive(yarnVariables.GetValue(floppyKey).AsBool);
        plush.gameObject.SetActive(yarnVariables.GetValue(plushKey).AsBool);
    }
}
