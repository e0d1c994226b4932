using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Traces a curve. Each active dot steps a parameter from init_x toward end_x at speed per second
/// and moves to the point the selected function gives. When any coordinate comes within sensitivity
/// of zero, it asks the marker to drop a marker there. The template named moving_dot_original stays
/// inactive, and spawned copies activate and tag themselves Clone.
/// </summary>
public class moving_dot : MonoBehaviour
{
    public float init_x;
    public float end_x;
    public float speed;
    public int function;
    public float sensitivity = 0.008f; //oscillation of function that marking

    private float current_x;
    private bool active;
    private float[] coordinate;
    private float x;
    private float y;
    private float t;
    private int detect_x;
    private int detect_y;
    private int detect_t;
    private int mark_enable = 1;
    private Vector3 pos;

    // extended math

    private float fact(int x)
    {
        // Computes x! as a float. Any x of 1 or less gives 1, and 31! is about 8.2e33, which still
        // fits in a float.
        float res = 1;
        for (int i = 2; i <= x; i++)
            res *= i;
        return res;
    }

    private float pow(float x, int y)
    {
        float result = 1.0f;
        // Raises x to the power y by repeated multiplication. Any y of 0 or less returns 1.
        for (int i = 0; i < y; i++)
        {
            result *= x;
        }
        return result;
    }

    // function to use
    private float[] get_coordinate(float x)
    {
        float y;
        float t;
        if (function == 1)
        {
            // Here t is computed from y. For example, x = 0 gives y = 2 and t = 4 - 4 - 1 = -1.
            y = x * x - 4 * x + 2;
            t = y * y - 2 * y - 1;
        }
        else if (function == 2)
        {
            y = Mathf.Sin(x);
            t = Mathf.Cos(x);
        }
        else if (function == 3)
        {
            y = x * x - 4 * x + 2;
            t = y;
        }
        else if (function == 4)
        {
            y = x * x;
            t = x * x * x;
        }
        else if (function == 5) { //2k=n 꼴일때/ n=2k+1 꼴일때
            int n = 31;
            y = 0f;
            // cos(31!·π·x) raised to the 62nd power always lies between 0 and 1.
            t = pow(Mathf.Cos(fact(n) * Mathf.PI * x), 2 * n);
            // y is always 0 here, so every frame would trigger a mark. Setting mark_enable to 0
            // turns marking off for this dot for the rest of its life.
            mark_enable = 0;
        }
        else if (function == 100)
        {
            // Function 100 loads the Airport scene and returns zeros.
            SceneManager.LoadScene("Airport");
            return new float[3];
        }
        else {
            y = x;
            t = x;
        }
        // The array is ordered x, t, y, so Update's y field receives this method's t and its t
        // field receives this method's y.
        return new float[] { x, t, y };
    }

    // Start is called before the first frame update
    void Start()
    {
        // The template stays inactive so it never draws. Copies start moving as soon as they are
        // spawned.
        current_x = init_x;
        if (name == "moving_dot_original")
        {
            active = false;
        }
        else
        {
            active = true;
            gameObject.tag = "Clone";
        }
        // Every new dot triggers this call, so it and all other Clone-tagged dots take the
        // manager's current function.
        GameObject.Find("draw button manager").gameObject.GetComponent<button_draw>().functionChange();

    }


    // Update is called once per frame
    void Update()
    {
        // Once current_x reaches end_x the dot stops and stays at its last point.
        if (active && current_x < end_x)
        {
            coordinate = get_coordinate(current_x);
            x = coordinate[0];
            y = coordinate[1];
            t = coordinate[2];
            transform.position = new Vector3(x, y, t);
            // Advancing by speed times deltaTime keeps the trace speed independent of frame rate.
            current_x += speed * Time.deltaTime;
            pos = new Vector3(x, y, t);

            detect_x = 0;
            detect_y = 0;
            detect_t = 0;
            // The window is inclusive: with sensitivity 0.008, x = 0.005 sets detect_x to 1.
            if (-sensitivity <= x && x <= sensitivity)
            {
                detect_x = 1;
            }
            if (-sensitivity <= y && y <= sensitivity)
            {
                detect_y = 1;
            }
            if (-sensitivity <= t && t <= sensitivity)
            {
                detect_t = 1;
            }
            if (detect_x == 1 || detect_y == 1 || detect_t == 1)
            {
                if (mark_enable == 1)
                {
                    mark(pos);
                }
            }
        }


    }

    /// <summary>
    /// Forwards the point and the three flags to the marker component on the
    /// "moving_dot_marker_original" object.
    /// </summary>
    void mark(Vector3 pos)
    {
        //marker name moving_dot_marker_original
        GameObject.Find("moving_dot_marker_original").GetComponent<marker>().mark(pos, detect_x, detect_y, detect_t);
    }
}
