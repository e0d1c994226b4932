using UnityEngine;


/// <summary>
/// On start, copies (names ending "(Clone)") drop 1.99 units below where they were spawned, while
/// the template stays in place.
/// </summary>
public class shorttape : MonoBehaviour
{
    void Start()
    {
        string name = gameObject.name;
        if (name.Substring(name.Length - 7) == "(Clone)")
        {
            transform.position += Vector3.down * 1.99f;
        }
    }
}
