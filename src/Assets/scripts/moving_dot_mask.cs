/*
 * Spawns a copy of original at pos under parent. button_draw.Click calls it to start a new moving
 * dot.
 */
using UnityEngine;


public class moving_dot_mask : MonoBehaviour
{
    public GameObject original;
    public Transform parent;
    public Vector3 pos;

    public void mask()
    {
        Instantiate(original, pos, Quaternion.identity, parent);
    }
}
