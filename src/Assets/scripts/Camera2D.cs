/*
 * Moves a camera that looks straight down. W/S and A/D pan it along world Z and X, and the scroll
 * wheel raises or lowers it. Each frame, GetBaseInput turns the keys into the -1/0/1 values that
 * Update applies. Update also keeps a seconds clock that wraps every 100 seconds.
 */
using UnityEngine;

public class Camera2D : MonoBehaviour
{
    public float camSens = 0.25f;
    public float zoomSens = 0.7f;
    private Vector3 p;
    private Vector3 p_temp; //no use
    private int[] returned;
    private int zoom;
    private float last_changed = -161561;
    private float now;
    private float elapsed;
    void Start()
    {
        // A pitch of 90 degrees points the camera straight down, so world X/Z becomes screen
        // panning.
        transform.eulerAngles = new Vector3(90f, 0.0f, 0.0f);
    }

    void Update()
    {
        returned = GetBaseInput();
        p = new Vector3(returned[0], 0f, returned[1]);
        zoom = returned[2];
        // Panning is scaled by deltaTime, so with camSens 0.25 a held key moves the camera 0.25
        // units per second whatever the frame rate.
        p = p * camSens * Time.deltaTime;
        transform.position += p;
        if (zoom != 0)
        {
            // Zoom is not scaled by deltaTime: each frame with scroll input moves the camera by a
            // fixed zoomSens, and scrolling up (zoom 1) lowers it.
            transform.position += new Vector3(0f, -zoom * zoomSens, 0f);
        }

        // Ticks count 100 ns, so ticks modulo 1e9 cover a 100 second window, and integer division
        // by 1e6 gives tenths of a second (0 to 999). Dividing by 10 yields seconds from 0.0 to
        // 99.9.
        now = Mathf.Floor((System.DateTime.Now.Ticks % 1000000000L) / 1000000L) / 10;
        elapsed = now - last_changed;

        // Corrects for the clock wrapping: with now 2.5 and last_changed 98.0, elapsed becomes 2.5
        // + 100 - 98 = 4.5.
        if (now - last_changed < 0)
        {
            elapsed = now + 100 - last_changed;
        }
    }

    /// <summary>
    /// Returns {horizontal, vertical, zoom}, each -1, 0 or 1. Opposite keys held together cancel to
    /// 0.
    /// </summary>
    private static int[] GetBaseInput()
    { //returns the basic values, if it's 0 than it's not active.
        int dir_horizontal = 0;
        int dir_vertical = 0;
        int dir_zoom = 0;
        if (Input.GetKey(KeyCode.W))
        {
            dir_vertical += 1;
        }
        if (Input.GetKey(KeyCode.S))
        {
            dir_vertical += -1;
        }
        if (Input.GetKey(KeyCode.A))
        {
            dir_horizontal += -1;
        }
        if (Input.GetKey(KeyCode.D))
        {
            dir_horizontal += 1;
        }
        float d = Input.GetAxis("Mouse ScrollWheel");
        if (d < 0)
        {
            dir_zoom = -1;
        }
        else if (d > 0)
        {
            dir_zoom = 1;
        }

        int[] returns = { dir_horizontal, dir_vertical, dir_zoom };
        return returns;
    }
}
