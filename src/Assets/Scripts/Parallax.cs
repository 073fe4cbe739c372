/*
 * Moves a UI element opposite to the mouse's movement since Init last ran, clamped per axis, for a
 * parallax effect.
 */
using UnityEngine;

public class Parallax : MonoBehaviour
{
    public Vector2 baseLimits = new Vector2(100,100);
    public Vector2 multiplier;

    private Vector3 startRefPos;
    private Vector3 startPos;

    private RectTransform _transform;
    
    void Start()
    {
        _transform = GetComponent<RectTransform>();
        Init();
    }

    public void Init()
    {
        startRefPos = Input.mousePosition;
        startPos = Vector3.zero;
    }
    
    void Update()
    {
        // The mouse's offset from its Init position is scaled per axis by multiplier and
        // subtracted, so moving the mouse right moves the element left when multiplier is
        // positive.
        Vector3 desiredPos = startPos - VecMult(startRefPos-Input.mousePosition, multiplier);
        
        // The limits scale with multiplier: baseLimits.x 100 and multiplier.x 0.2 clamp x to
        // between -20 and 20.
        desiredPos.x = Mathf.Clamp(desiredPos.x, -baseLimits.x * multiplier.x, baseLimits.x * multiplier.x);
        desiredPos.y = Mathf.Clamp(desiredPos.y, -baseLimits.y * multiplier.y, baseLimits.y * multiplier.y);
        
        _transform.anchoredPosition = desiredPos;
    }

    Vector3 VecMult(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x*b.x, a.y*b.y, a.z*b.z);
    }
}
