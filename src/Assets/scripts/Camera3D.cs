/*
 * Flies a camera freely. The change in mouse position since the last frame turns it: horizontal
 * motion sets yaw and vertical motion sets pitch. W/A/S/D move it relative to where it faces, and
 * Space and Left Shift move it straight up and down in world space. GetBaseInput also flips the
 * Cam reference between orthographic and perspective on F, so it must run once per frame.
 */
using UnityEngine;

public class Camera3D : MonoBehaviour
{
    public float mainSpeed = 10.0f; //regular speed
    public float camSens = 0.25f; //How sensitive it with mouse
    public Camera Cam;
    /// <summary>
    /// Holds the previous frame's mouse position between frames. Inside Update it briefly holds the
    /// mouse delta and then the target Euler angles.
    /// </summary>
    Vector3 lastMouse = new Vector3(255, 255, 255); //kind of in the middle of the screen, rather than at the top (play)
    bool orthographic;


    private void Awake()
    {
        // Seeding with the real position keeps the first frame from turning the camera by a large
        // jump.
        lastMouse = Input.mousePosition;
    }

    void Update()
    {
        lastMouse = Input.mousePosition - lastMouse;
        // Vertical mouse motion is negated into pitch, so moving the mouse up tilts the view up.
        lastMouse = new Vector3(-lastMouse.y * camSens, lastMouse.x * camSens, 0);
        lastMouse = new Vector3(transform.eulerAngles.x + lastMouse.x, transform.eulerAngles.y + lastMouse.y, 0);
        Vector3 cP = transform.eulerAngles;
        // Pitch just past 90 (straight down) is clamped to 89, and pitch just below 270 (straight
        // up) is clamped to 271, so the view cannot flip over the pole. For example, pitch 88 plus
        // 2.5 is 90.5, which becomes 89.
        if (92f > lastMouse.x && lastMouse.x > 89f)
        {
            lastMouse.x = 89f;
        }
        else if (268f < lastMouse.x && lastMouse.x < 271f)
        {
            lastMouse.x = 271f;
        }

        // If yaw would jump more than 100 degrees, the old yaw is kept. The exception is when the
        // current yaw is within 1 degree of the 0/360 wrap, where such a jump is just the angle
        // wrapping.
        if (Mathf.Abs(cP.y - lastMouse.y) > 100f && !(cP.y > 359f || cP.y < 1f))
        {
            lastMouse.y = cP.y;
        }
        
        Debug.Log(lastMouse.y);
        transform.eulerAngles = lastMouse;
        // Stores the current position so that the next frame measures only new mouse motion.
        lastMouse = Input.mousePosition;
        //Mouse  camera angle done.  

        //Keyboard commands
        Vector3 p = GetBaseInput();
        // The vertical part is split off: Translate moves the rest in local space along the
        // camera's facing, while the vertical part is added in world space, so Space and Shift
        // ignore pitch.
        Vector3 a = new Vector3(0, p.y, 0);
        p -= a;
        p = p * mainSpeed * Time.deltaTime;
        transform.Translate(p);
        transform.position += a * mainSpeed * Time.deltaTime;
    }

    private Vector3 GetBaseInput() { //returns the basic values, if it's 0 than it's not active.
        Vector3 p_Velocity = new Vector3();
        if (Input.GetKey(KeyCode.W))
        {
            p_Velocity += new Vector3(0, 0, 1);
        }
        if (Input.GetKey(KeyCode.S))
        {
            p_Velocity += new Vector3(0, 0, -1);
        }
        if (Input.GetKey(KeyCode.A))
        {
            p_Velocity += new Vector3(-1, 0, 0);
        }
        if (Input.GetKey(KeyCode.D))
        {
            p_Velocity += new Vector3(1, 0, 0);
        }
        if (Input.GetKey(KeyCode.Space))
        {
            p_Velocity += new Vector3(0, 1, 0);
        }
        if (Input.GetKey(KeyCode.LeftShift))
        {
            p_Velocity += new Vector3(0, -1, 0);
        }
        // GetKeyDown is true only on the frame the key goes down, so holding F toggles the
        // projection once.
        if (Input.GetKeyDown(KeyCode.F))
        {
            orthographic = !orthographic;
            Cam.orthographic = orthographic;
        }
        return p_Velocity;
    }
}
