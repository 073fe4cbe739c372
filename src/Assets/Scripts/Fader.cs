/*
 * Yarn scripts call the fadeToBlack and fadeFromBlack commands to fade a full-screen overlay
 * image's alpha to 1 or 0 over fadeTime seconds. Each call cancels the previous fade.
 */
using Yarn.Unity;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class Fader : MonoBehaviour
{
  public Image overlayImage;
  public float fadeTime;
  public DialogueRunner dialogueRunner;

   [YarnCommand("fadeToBlack")]	
  public void FadeToBlack()
  {
    Debug.Log("Fader: Fade to black.");
    // Cancelling the running fade keeps two coroutines from writing the alpha at once.
    StopAllCoroutines();
    StartCoroutine(Fade(true));
  }

   [YarnCommand("fadeFromBlack")]
   public void FadeFromBlack()
   {
    Debug.Log("Fader: Fade from black.");
    StopAllCoroutines();
      StartCoroutine(Fade(false));
   }

  private IEnumerator Fade(bool toBlack)
   {
       float targetAlpha = toBlack ? 1 : 0;
       float startAlpha = overlayImage.color.a;
    float progress = 0f;
    // Skips the fade when the overlay is already at the target alpha.
    if (startAlpha == targetAlpha)
    {
      yield break;
    }
    while (progress < 1f)
    {
      // For example, with fadeTime 2 at 60 fps each frame adds about 0.0083, so the fade finishes
      // in about 120 frames.
      progress += (1f / fadeTime) * Time.deltaTime;
      float alpha = Mathf.Lerp(startAlpha, targetAlpha, progress);
      overlayImage.color = new Color(
        overlayImage.color.r,
        overlayImage.color.g,
        overlayImage.color.b, 
        alpha
      );
      yield return null;
    }
    overlayImage.color = new Color(
        overlayImage.color.r,
        overlayImage.color.g,
        overlayImage.color.b,
        targetAlpha
      );
  }
}
