/*
 * Resizes an answer area made of a middle piece flanked by left and right pieces. Setting Width
 * tweens the middle piece's x scale and moves the side pieces to mirrored x offsets, so they
 * follow its edges. The three mirror animations always start or reset together. Start hooks the
 * middle piece's AnswerAreaMid callback to boxHit, which passes hit positions on to boxHitCB when
 * a listener is set.
 */
using System;
using UnityEngine;

public class AnswerAreaBoard : MonoBehaviour
{
    public GameObject answerAreaLeft;
    public GameObject answerAreaRight;
    public GameObject answerAreaMid;
    public tk2dSpriteAnimator mirrorLeft;
    public tk2dSpriteAnimator mirrorRight;
    public tk2dSpriteAnimator mirrorMid;
    public Action<Vector3> boxHitCB;

    public float Width
    {
        // Returns the live local x scale of the middle piece, so during a tween it gives the
        // in-between value rather than the target.
        get { return this.answerAreaMid.transform.localScale.x; }
        set {
            Vector3 newScale = this.answerAreaMid.transform.localScale;
            newScale.x = value;
            iTween.ScaleTo(this.answerAreaMid,
                            iTween.Hash("scale", newScale,
                                        "time", 0.5f,
                                        "easetype", "easeOutBounce"));
            
            // Each side piece is placed along this board's local x axis and converted to world
            // space, because MoveTo with "position" takes a world point.
            iTween.MoveTo(this.answerAreaRight, 
                            iTween.Hash("position", calWorldPosition(calX(value)),
                                        "time", 0.5f,
                                        "easetype", "easeOutBounce"));
                                        
            iTween.MoveTo(this.answerAreaLeft, 
                            iTween.Hash("position", calWorldPosition(-1 * calX(value)),
                                        "time", 0.5f,
                                        "easetype", "easeOutBounce"));
        }
    }
    
    void Start()
    {
        AnswerAreaMid answerAreaMidScript = answerAreaMid.GetComponent<AnswerAreaMid>();
        answerAreaMidScript.boxHitCB = this.boxHit;
    }
    
    /// <summary>
    /// Linear mapping from width to side offset: width 0 gives 1.34, and width 1 gives 1.34 + 5.78
    /// = 7.12. The left piece uses the negated value.
    /// </summary>
    private float calX(float width)
    {
        return 1.34f + (width * 5.78f);
    }
    
    private Vector3 calWorldPosition(float X)
    {
        return this.transform.TransformPoint(new Vector3(X, 0f, 0f));
    }
    
    /// <summary>
    /// Assigned to AnswerAreaMid.boxHitCB in Start.
    /// </summary>
    private void boxHit(Vector3 boxPosition)
    {
        if(this.boxHitCB != null)
            this.boxHitCB(boxPosition);
    }
    
    public void mirrorDown()
    {
        mirrorLeft.PlayFromFrame(0);
        mirrorMid.PlayFromFrame(0);
        mirrorRight.PlayFromFrame(0);
    }
    
    public void mirrorUp()
    {
        mirrorLeft.StopAndResetFrame();
        mirrorMid.StopAndResetFrame();
        mirrorRight.StopAndResetFrame();
    }
    
    private void setPositionX(Transform trans, float x)
    {
        Vector3 shiftPosition = trans.localPosition;
        shiftPosition.x = x;
        trans.localPosition = shiftPosition;
    }
}
