/*
 * Scene-wide singleton holding the Transforms that boxes travel between, in path order.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoxPath : MonoBehaviour
{
    private static BoxPath _instance;

    public List<Transform> point = new List<Transform>();

    /// <summary>
    /// Finds a BoxPath in the scene, or else creates a BoxPathContainer object holding an empty
    /// one, so the point count is then 0.
    /// </summary>
    public static BoxPath Instance { get {
        if (!_instance)
        {
            _instance = FindObjectOfType(typeof(BoxPath)) as BoxPath;
            if (!_instance)
            {
                var container = new GameObject();
                container.name = "BoxPathContainer";
                _instance = container.AddComponent(typeof(BoxPath)) as BoxPath;
            }
        }
        return _instance;
    } }
}
