using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // GetKey stays true while held, so the load is requested every frame until the scene
        // changes.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Airport");
        }
    }
}
