/*
 * Handles the player car's collisions and parking-zone triggers, reporting to GamePlay.instance.
 * Start calls the RCC controller's KillOrStartEngine once, contacts with objects tagged H raise
 * Hits, and the Parking trigger fills the progress bar at 0.005 per step.
 */
using UnityEngine;

public class CarScript : MonoBehaviour
{
    public bool isStart;
    // Start is called before the first frame update
    void Start()
    {
        transform.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "H")
        {
            // Counted on each new contact, so touching the same H object twice adds two.
            GamePlay.instance.Hits++;
        }

    }

    private void OnTriggerEnter(Collider other)
    {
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
            if (GamePlay.instance.FillImg.fillAmount < 1f)
            {
                // At 0.005 per physics step, a bar starting at 0 fills in about 200 steps. At 1,
                // completion is flagged and the bar is hidden and reset to 0.
                GamePlay.instance.FillImg.fillAmount += 0.005f;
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
            // The fill amount is left as is on exit, so re-entering continues from it.
            GamePlay.instance.isFill = false;
        }
    }
}
