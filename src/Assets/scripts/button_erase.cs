/*
 * A click destroys every object tagged Clone, which clears all spawned dots and markers.
 */
using UnityEngine;

public class button_erase : MonoBehaviour
{
    void OnMouseDown()
    {
        GameObject[] clones = GameObject.FindGameObjectsWithTag("Clone");
        foreach (GameObject clone in clones)
        {
            Destroy(clone);
        }
    }
}
