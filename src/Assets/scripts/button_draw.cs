/*
 * Starts a new moving dot through the mask object on Click. functionChange gives every object
 * tagged Clone the current function, and new dots call it from their Start.
 */
using UnityEngine;

public class button_draw : MonoBehaviour
{
    public int function;
    public void Click()
    {
        GameObject.Find("moving_dot_mask").GetComponent<moving_dot_mask>().mask();
    }

    public void functionChange()
    {
        GameObject[] clones = GameObject.FindGameObjectsWithTag("Clone");
        foreach (GameObject clone in clones)
        {
            // Catching error
            try
            {
                // Markers are also tagged Clone but have no moving_dot component. For them this
                // line throws, and the catch skips to the next object.
                clone.GetComponent<moving_dot>().function = function;
            }
            catch { continue;
            }
        }
    }
}
