/*
 * Tags any object whose name ends in "(Clone)", the suffix Instantiate adds, as "Clone". The erase
 * and function-change buttons find objects by that tag.
 */
using UnityEngine;

public class marker_clonecheck : MonoBehaviour
{
    void Start()
    {
        string name = gameObject.name;
        if (name.Substring(name.Length - 7) == "(Clone)")
        {
            gameObject.tag = "Clone";
        }


    }
}
