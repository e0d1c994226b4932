/*
 * A click restarts the Needle: it unpauses, clears the tape and counters, and returns to state 0
 * at x 0.
 */
using UnityEngine;


public class Restart : MonoBehaviour
{
    void OnMouseDown()
    {
        GameObject.Find("Needle").GetComponent<Needle>().Halt_alt(restartbutton_call: true);
    }
}
