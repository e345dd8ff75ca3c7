/*
 * Checks the parking zone and the water for a vehicle, reporting through the shared GamePlay
 * instance. Touching water fails the level once, and staying inside a Parking trigger fills
 * GamePlay's progress image until a full bar sets isComplete.
 */
using UnityEngine;

public class CarParking : MonoBehaviour
{
    public static CarParking instance;
    /// <summary>
    /// Keeps a second water contact from calling LevelFailMethod again.
    /// </summary>
    bool LevelDone;
    private void Awake()
    {
        instance = this;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Water" && !LevelDone)
        {
            LevelDone = true;
            GamePlay.instance.LevelFailMethod();
        }
        if (other.tag == "Parking")
        {
            GamePlay.instance.FillBG.SetActive(true);
            GamePlay.instance.isFill = true;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Parking")
        {
            if(GamePlay.instance.FillImg.fillAmount < 1f)
            {
                // Adds 0.002 per physics step spent in the zone, so a bar starting at 0 fills in
                // about 500 steps. At 1, completion is flagged, the bar is hidden and it is reset
                // to 0.
                GamePlay.instance.FillImg.fillAmount += 0.002f;
            }
            else
            {
                GamePlay.instance.isComplete = true;
                GamePlay.instance.FillBG.SetActive(false);
                GamePlay.instance.FillImg.fillAmount = 0f;
            }
            
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Parking")
        {
            // Leaving keeps the current fill amount, so re-entering resumes from it.
            GamePlay.instance.isFill = false;
        }
    }
}
