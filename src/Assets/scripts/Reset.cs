/*
 * A click acts as the stop button on the Needle: it toggles the pause, or it fully resets a
 * machine that has halted.
 */
using UnityEngine;


public class Reset : MonoBehaviour
{
    void OnMouseDown()
    {
        GameObject.Find("Needle").GetComponent<Needle>().Halt_alt(stopbutton_call: true);
    }
}
