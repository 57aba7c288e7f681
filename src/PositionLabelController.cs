using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class PositionLabelController : MonoBehaviour {
    private SpriteRenderer sr;

    void Start()
    {
        sr = GetComponent<SpriteRenderer>();//cache the reference of the sprite renderer for faster game execution
    }

    public void setNewSprite(Sprite s)
    {
        // Labels are set every frame, so an unchanged sprite is not reassigned.
        if (sr.sprite != s)
        {
            sr.sprite = s;//changing sprite to the new provided one
        }
    }
}
