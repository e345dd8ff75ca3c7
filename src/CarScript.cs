using UnityEngine;

public class CarScript : MonoBehaviour
{
    public bool isStart;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an RCC_CarControllerV3 on this object.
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
            // Counts once per new contact with an "H"-tagged object, not per frame of touching.
            GamePlayScript.Instence.Hits++;
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Parking")
        {
            GamePlayScript.Instence.FillBG.SetActive(true);
            GamePlayScript.Instence.isFill = true;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Parking")
        {
            if (GamePlayScript.Instence.FillImg.fillAmount < 1f)
            {
                // Fills 2.5 times faster than CarParking: about 200 physics steps from empty.
                GamePlayScript.Instence.FillImg.fillAmount += 0.005f;
            }
            else
            {
                GamePlayScript.Instence.isComplete = true;
                GamePlayScript.Instence.FillBG.SetActive(false);
                GamePlayScript.Instence.FillImg.fillAmount = 0f;
            }

        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Parking")
        {
            // Only stops filling; fillAmount is kept, so re-entering the zone resumes from there.
            GamePlayScript.Instence.isFill = false;
        }
    }
}
