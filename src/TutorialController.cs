/*
 * Runs a paged tutorial panel. A Show method picks a page range, StartTutorial hides every text
 * child and draws the first page, and each later UpdateTutorialPage call draws the next page until
 * currentPage reaches endPage. Drawing a page sets the sprite at that index, highlights dot
 * currentPage % 3 and activates the text child named after the page number. At the end the panel
 * closes, or the Rush scene loads if the Show call requested it.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour 
{
    /// <summary>
    /// Assigned in Awake, so the most recently awakened instance is the one referenced.
    /// </summary>
    public static TutorialController  instance;

    public GameObject tutorialPanel;
    public Sprite[]  tutorialSprites;

    public UI2DSprite tutorialPage;
    public Transform tutorialTextParent;

    public UISprite[] dotSprites;

    /// <summary>
    /// Index of the next page to draw. UpdateTutorialPage increments it after drawing, so after
    /// StartTutorial(0, 3) it holds 1.
    /// </summary>
    int currentPage = 0;
    int endPage = 0;

    bool isToGame;

	void Awake () 
    {
        instance = this;
	}

	void Start () 
    {
	}

    public void OnBackButtonPressed()
    {
        tutorialPanel.SetActive(false);
    }

    public void UpdateTutorialPage()
    {
        if(currentPage == endPage)
        {
            Debug.Log("END Tutorial");
            if(!isToGame)
            {
                // The last page drawn is currentPage - 1. For the rush range the end is reached at
                // 3, so child "2" is hidden.
                tutorialTextParent.FindChild((currentPage - 1).ToString()).gameObject.SetActive(false);
                OnBackButtonPressed();
            }
            else
            {
                Application.LoadLevel("Rush");
            }

            isToGame = false;
        }
        else
        {
            for (int i = 0; i < dotSprites.Length; i++)
            {
                // The modulo maps the three-page ranges used by the Show methods onto the dots.
                // For example, page 4 in the sum range of 3 to 6 lights dot 1.
                if (i == currentPage % 3)
                {
                    dotSprites[i].spriteName = "Tutor_pageD02";
                }
                else
                {
                    dotSprites[i].spriteName = "Tutor_pageD01";
                }
            }

            tutorialPage.sprite2D = tutorialSprites[currentPage];

            if (currentPage > 0)
            {
                tutorialTextParent.FindChild((currentPage - 1).ToString()).gameObject.SetActive(false);
            }

            if (currentPage < tutorialTextParent.childCount - 1)
            {
                tutorialTextParent.FindChild((currentPage + 1).ToString()).gameObject.SetActive(false);
            }

            tutorialTextParent.FindChild(currentPage.ToString()).gameObject.SetActive(true);

            currentPage++;
        }
    }

    void StartTutorial(int startPage, int endPage)
    {
        ClearTutorialText();

        tutorialPanel.SetActive(true);

        currentPage = startPage;
        this.endPage = endPage;

        UpdateTutorialPage();
    }

    // 라쉬모어 튜토리얼
    public void ShowRushTutorial(bool isToGame)
    {
        StartTutorial(0, 3);
        GameData.isReadRushTutor = true;
        this.isToGame = isToGame;
    }

    // 썸 튜토리얼
    public void ShowSumTutorial(bool isToGame)
    {
        StartTutorial(3, 6);
        GameData.isReadSumTutor = true;
        this.isToGame = isToGame;
    }

    // 곱셈 튜토리얼
    public void ShowMultipleTutorial(bool isToGame)
    {
        StartTutorial(6, 9);
        GameData.isReadMultipleTutor = true;
        this.isToGame = isToGame;
    }

    // 전체 튜토리얼
    public void ShowAllTutorial()
    {
        StartTutorial(0, 9);
        this.isToGame = false;
    }

    // 튜토리얼 텍스트 비우기
    void ClearTutorialText()
    {
        // Expects a text child named after each sprite index, from "0" up to
        // tutorialSprites.Length - 1.
        for (int i = 0; i < tutorialSprites.Length; i++)
        {
            tutorialTextParent.FindChild(i.ToString()).gameObject.SetActive(false);
        }
    }
}
