// Stand-in for the RCC car controller asset: it drives nothing, it keeps if the engine runs.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool engineRunning;

    public void KillOrStartEngine() => engineRunning = !engineRunning;
}
