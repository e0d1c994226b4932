/*
 * Spawns a marker prefab at a given point. The prefab is chosen by which of the x, y and t flags
 * equal 1, meaning that coordinate is near zero. Each prefab covers one combination of the flags.
 * When all three flags are set, nothing is spawned.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class marker : MonoBehaviour
{
    /// <summary>
    /// This is a field, so a call with no flag set would reuse the previous call's choice.
    /// moving_dot calls mark only when at least one flag is 1.
    /// </summary>
    private GameObject original;
    public Transform parent;
    public GameObject original_x;
    public GameObject original_y;
    public GameObject original_t;
    public GameObject original_xy;
    public GameObject original_xt;
    public GameObject original_yt;

    public void mark(Vector3 pos, int x,int y,int t)
    {
        //inatantiate 하되 새로운 원으로 나올 수 있도록 설계.
        if (x == 1)
        {
            // With x set, y and t pick the prefab: for example x=1, y=0, t=1 gives original_xt.
            if (y == 1)
            {
                if (t == 1)
                {
                    // x, y and t all near zero has no prefab, so nothing is spawned.
                    original = null;
                }
                else
                {
                    original = original_xy;
                }
            }
            else if (t == 1)
            {
                original = original_xt;
            }
            else
            {
                original = original_x;
            }
        }
        else if (y == 1)
        {
            if (t == 1)
            {
                original = original_yt;
            }
            else
            {
                original = original_y;
            }
        }
        else if (t == 1)
        {
            original = original_t;
        }
        if (original != null)
        {
            // The marker is placed unrotated at the dot's position under parent.
            Instantiate(original, pos, Quaternion.identity,parent);
        }
    }
}
