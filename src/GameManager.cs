/*
 * Holds the player and showcase objects, publishes itself as Instance on Awake, and switches
 * either object's active flag on request.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance = null;
    public GameObject Player;
    public GameObject ShowCase;


    private void Awake()
    {
        Instance = this;
    }

    public void EnablePlayer(bool Enable)
    {
        Player.SetActive(Enable);
    }
    public void EnableShowCase(bool Enable)
    {
        ShowCase.SetActive(Enable);
    }
}
