/*
 * Holds one level's state (fill bar, fill and completion flags, hits), reached through the static
 * instance set in Awake; LevelFailMethod shows the fail panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour
{
    public static GamePlay instance;
    public GameObject FillBG;
    public Image FillImg;
    public GameObject LevelFailPanel;
    public bool isFill;
    public bool isComplete;
    public int Hits;
    private void Awake()
    {
        instance = this;
    }
    public void LevelFailMethod()
    {
        LevelFailPanel.SetActive(true);
    }
}
