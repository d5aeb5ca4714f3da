/*
 * Runs a one-time tutorial: depending on the saved "TutShown" flag and ShowTut, it either shows
 * instructions step by step with matching joystick panels or goes straight to the showcase.
 * NextTut advances a static step counter, and the first "TutPoint" trigger contact calls it again.
 * EndTut restores the controls, saves the flag, fades and starts the showcase after two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TutorialHandler : MonoBehaviour
{
    public static TutorialHandler Instance = null;
    public GameObject TutorialObject;
    public GameObject[] TutorialInstructions;
    public GameObject[] JoySticks;
    /// <summary>
    /// Static, so the step index is shared by all instances and outlives a reload of this object.
    /// </summary>
    private static int TutNum = 0;
    private bool TutPointHit;
    public bool ShowTut;
    public bool IsTutCompleted;


    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // While a cutscene is pending, the player stays disabled and the tutorial check is left
        // out here.
        if (CutSceneHandler.Instance.HasCutScene())
        {
            GameManager.Instance.EnablePlayer(false);
            return;
        }

        CheckForTutorial();
    }

    public void CheckForTutorial()
    {
        // GetInt returns 0 for a never-saved key, so a first run shows the tutorial.
        if(PlayerPrefs.GetInt("TutShown") == 0 && ShowTut)
        {
            GameManager.Instance.EnablePlayer(true);
            NextTut();
            TutorialObject.SetActive(true);
            GameManager.Instance.EnableShowCase(false);
        }
        else
        {
            GameManager.Instance.EnablePlayer(true);
            TutorialObject.SetActive(false);
            StartShowCase();
        }
    }
    public void NextTut()
    {
        for (int i = 0; i < TutorialInstructions.Length; i++)
        {
            if(i == TutNum)
            {
                TutorialInstructions[i].gameObject.SetActive(true);
            }
            else
            {
                TutorialInstructions[i].gameObject.SetActive(false);
            }
        }

        // Joystick i pairs with instruction i: only the current one is visible and takes input.
        for (int i = 0; i < JoySticks.Length; i++)
        {
            if (i == TutNum)
            {
                JoySticks[i].gameObject.GetComponent<CanvasGroup>().alpha = 1f;
                JoySticks[i].gameObject.GetComponent<CanvasGroup>().interactable = true;
                JoySticks[i].gameObject.GetComponent<CanvasGroup>().blocksRaycasts = true;
            }
            else
            {
                JoySticks[i].gameObject.GetComponent<CanvasGroup>().alpha = 0f;
                JoySticks[i].gameObject.GetComponent<CanvasGroup>().interactable = false;
                JoySticks[i].gameObject.GetComponent<CanvasGroup>().blocksRaycasts = false;
            }
        }

        // Example: the first call shows index 0 and leaves TutNum at 1.
        TutNum++;
    }
    public void EndTut()
    {
        for (int i = 0; i < TutorialInstructions.Length; i++)
        {
            TutorialInstructions[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < JoySticks.Length; i++)
        {
            JoySticks[i].gameObject.GetComponent<CanvasGroup>().alpha = 1f;
            JoySticks[i].gameObject.GetComponent<CanvasGroup>().interactable = true;
            JoySticks[i].gameObject.GetComponent<CanvasGroup>().blocksRaycasts = true;

        }
        // Needs TutNum below TutorialInstructions.Length; this next instruction stays up until
        // DisableLaterObjects hides it.
        TutorialInstructions[TutNum].gameObject.SetActive(true);
        // Invoke looks methods up by name, so renaming the target stops the call.
        Invoke("DisableLaterObjects", 2f);
        TutorialObject.SetActive(false);
        PlayerPrefs.SetInt("TutShown", 1);
        Fader.Instance.FadeIn(2f).Pause(1).FadeOut(1);
        Invoke("StartShowCase", 2f);
    }
    void StartShowCase()
    {
        GameManager.Instance.EnableShowCase(true);
    }
    void DisableLaterObjects()
    {
        TutorialInstructions[TutNum].gameObject.SetActive(false);
    }
    void OnTriggerEnter(Collider Other)
    {
        if(Other.CompareTag("TutPoint") && !TutPointHit)
        {
            TutPointHit = true;
            NextTut();
        }
    }
}
