/*
 * Pressing Space on any frame tells the Yarn dialogue UI to finish the current line.
 */
using UnityEngine;
using Yarn.Unity;

public class AdvanceDialog : MonoBehaviour
{
    public DialogueUI dialogueUI;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            dialogueUI.MarkLineComplete();
        }
    }
}
