/*
 * Yarn scripts call the setFace command to swap the character image to one of four expression
 * sprites chosen by a short name.
 */
using Yarn.Unity;
using UnityEngine.UI;
using UnityEngine;

public class JadeSprites : MonoBehaviour
{
   public Image image;       
  [Header("Expressions")] 
  public Sprite neutralLeft;
  public Sprite neutralRight;
  public Sprite annoyedLeft;
  public Sprite annoyedRight;

   [YarnCommand("setFace")]
   public void SetFace(string faceName)
   {
    Sprite sprite = null;

    switch (faceName)
    {
      case "neutralL":
        sprite = neutralLeft;
        break;
      case "neutralR":
        sprite = neutralRight;
        break;
      case "annoyedL":
        sprite = annoyedLeft;
        break;
      case "annoyedR":
        sprite = annoyedRight;
        break;
    }

    // An unknown name leaves sprite null, so the current face stays as it is.
    if (sprite != null)
    {
      image.sprite = sprite;
    }
   }
}
