/*
 * Sets the screen fully black and fades it in on Start, then fires OnBegin once, on the first key
 * press.
 */
using UnityEngine;
using Yarn.Unity;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameStart : MonoBehaviour
{
    public Fader fader;
    public Image faderImage;

    public UnityEvent OnBegin;

    bool started = false;

    private void Start() {
        faderImage.color = Color.black;
        fader.FadeFromBlack();
    }

    private void Update() {
      if (started) return;
      if (Input.anyKeyDown) {
        started = true;
        OnBegin.Invoke();
      }
    }
}
