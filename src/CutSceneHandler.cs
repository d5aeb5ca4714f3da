/*
 * Publishes the last instance to wake as Instance and reports whether a cut-scene object is set.
 */
using UnityEngine;

public class CutSceneHandler : MonoBehaviour
{
    public static CutSceneHandler Instance = null;
    public GameObject CutScene;


    private void Awake()
    {
        Instance = this;
    }

    public bool HasCutScene()
    {
        return CutScene != null;
    }
}
