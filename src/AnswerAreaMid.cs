/*
 * When a listener is set, ignores the passed position and reports the current mouse position,
 * converted to world space through the tk2d camera.
 */
using System;
using UnityEngine;

public class AnswerAreaMid : MonoBehaviour {
    
    public Action<Vector3> boxHitCB;
    
    public void boxHit(Vector3 boxPosition)
    {
        if(boxHitCB != null)
        {
            Vector3 curBoxPosition = tk2dCamera.Instance.camera.ScreenToWorldPoint(Input.mousePosition);
            boxHitCB(curBoxPosition);
        }
    }
}
