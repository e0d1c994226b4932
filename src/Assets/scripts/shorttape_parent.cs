/*
 * Removes tape pieces that are children of this object. delete removes the pieces at one x
 * position and delete_all removes every piece. Destroy takes effect at the end of the frame, so
 * childCount and the child indices stay stable while each loop runs.
 */
using UnityEngine;


public class shorttape_parent : MonoBehaviour
{
    public void delete(int pos)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // Compares with exact float equality, so only pieces whose x is exactly the whole
            // number pos are removed.
            if (transform.GetChild(i).transform.position.x == pos)
            {
                Destroy(transform.GetChild(i).gameObject);

            }
        }
    }

    public void delete_all()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // The Needle calls this when it resets, to empty the visible tape.
            Destroy(transform.GetChild(i).gameObject);
        }
    }
}
