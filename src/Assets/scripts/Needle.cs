using UnityEngine;

/// <summary>
/// Runs a two-symbol Turing machine, one phase per Update: read/write ('r'), animated move ('m'),
/// state change ('s').
/// </summary>
public class Needle : MonoBehaviour
{
    public GameObject tape1, Halttext, Stoptext, shortTparent, StateText, C1, CM;
    public Material[] statetext = new Material[9];
    public Transform parent;
    public float speed = 3f;
    /// <summary>
    /// clear_tape touches index tape_size/2 on each side, so tape_size must stay below 200000.
    /// </summary>
    public int tape_size = 2000; //need even no.

    /// <summary>
    /// Indexed [state, read symbol, field]. Direction 0 moves left and anything else moves right. A
    /// next state of -1 halts.
    /// </summary>
    public int[,,] cards = {{
            {0, 1, -1}, {0, 0, 0}}//write, direction, next state
        };

    /*
     tape_size: how many tapes to insert 
     For instructions
     
     Basic things to read: 
     : 예를 들어 0 state 0신호에서 read = write, move 다음, 인코딩을 읽어와라 (state 0 ([x, _ ,_ ]) 부분을 보면 됨)
            -> : Some other operation will be needed in the future though

     : a tape between 0 and 1 and 2 and 3 is placed at odd numbered tape. The needle is also located at odd numbered tape.
            -> heuristic manipulation can throw an error for this aspect.
     : the assignment for the state is done in integer. type 0 for 0 state, and type 1 for 1 state, and for 2, type 2 ... etc.
            -> be carefully defined.
     */

    int needle_pos = 0;

    /// <summary>
    /// Positions 0 and up live in right_tape. Negative position p lives in left_tape[-p], so
    /// left_tape[0] is never used.
    /// </summary>
    int[] right_tape = new int[100000];
    int[] left_tape = new int[100000];

    char phase = 'r'; //reading/moving/state change
    int read;
    int write;
    int state;
    int direction;
    bool is_halt = false;

    float x;
    int countervar_1 = 0, countervar_move = 0;

    /// <summary>
    /// This has three callers: the halt step (no flags), the stop button and the restart button.
    /// Pause is toggled before the branches test state.
    /// </summary>
    public void Halt_alt(bool stopbutton_call = false, bool restartbutton_call = false)
    { //called when button is pressed
        if (restartbutton_call)
        {
            is_halt = false;
        }
        else
        {
            is_halt = !is_halt;
        }

        // Reached from the halt step while running, so is_halt has just become true and the
        // machine stays paused.
        if (state == -1 & !stopbutton_call & !restartbutton_call)
        { //click on button on the same state
            //display halted message if halted

            Halttext.SetActive(true);
            return;
        }
        else if ((state == -1 & stopbutton_call) | restartbutton_call)
        {

            Halttext.SetActive(false);
            Stoptext.SetActive(false);
            //stop everything
            phase = 'r';
            state = 0;
            StateText.GetComponent<MeshRenderer>().material = statetext[0];
            needle_pos = 0;
            countervar_1 = 0;
            countervar_move = 0;

            Counter_Update("1", "0");
            Counter_Update("move", "0");

            // Subtracting x returns the needle to x = 0 while keeping y and z.
            transform.position += Vector3.left * transform.position.x;
            clear_tape(); //For real :D
            shortTparent.GetComponent<shorttape_parent>().delete_all();
        }

        else if (stopbutton_call)
        {
            Stoptext.SetActive(is_halt);
        }
    }

    private void clear_tape()
    {
        // For example, tape_size 2000 clears indices 0 to 1000 on each side.
        for (int i = 0; i < tape_size / 2 + 1; i++)
        {
            right_tape[i] = 0;
            left_tape[i] = 0;
        }
    }

    void Counter_Update(string what, string st)
    {
        if (what == "move")
        {
            // The padded first line pushes the number onto the second line of the TextMesh.
            st = "                                                                                        \n" + st;
            CM.GetComponent<TextMesh>().text = st;
        }
        else if (what == "1")
        {

            st = "                                                                                        \n" + st;
            C1.GetComponent<TextMesh>().text = st;
        }
    }

    /// <summary>
    /// Mode 'r' returns the cell. Any other mode writes input and returns -1. Writing 1 spawns a
    /// tape piece, and writing 0 removes the piece whose x equals index.
    /// </summary>
    int tape(int index, char mode, int input = -1)
    {
        if (index >= 0)
        {
            if (mode == 'r')
            {
                return right_tape[index];
            }
            else
            {
                right_tape[index] = input;
                if (input == 1)
                {
                    Quaternion q = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                    // After a completed move the needle sits exactly at x = needle_pos. The piece
                    // therefore lands at x = index, which shorttape_parent.delete matches on.
                    Instantiate(tape1, transform.position, q, parent);
                }
                else if (input == 0)
                {
                    shortTparent.GetComponent<shorttape_parent>().delete(index);
                }
                return -1;
            }
        }
        else
        {
            if (mode == 'r')
            {
                return left_tape[-index];
            }
            else
            {
                left_tape[-index] = input;
                if (input == 1)
                {
                    Quaternion q = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                    Instantiate(tape1, transform.position, q, parent);
                }
                else if (input == 0)
                {
                    shortTparent.GetComponent<shorttape_parent>().delete(index);
                }
                return -1;
            }
        }
    }

    void left()
    {
        // Moves speed units per second regardless of frame rate.
        transform.position += Vector3.left * Time.deltaTime * speed;
    }

    void right()
    {
        transform.position += Vector3.right * Time.deltaTime * speed;
    }

    // Start is called before the first frame update
    void Start()
    {
        clear_tape();
    }

    // Update is called once per frame
    void Update()
    {
        if (!is_halt)
        {
            // Step 1: Read
            if (phase == 'r')
            {
                // The value read must be 0 or 1, because it is the second index into cards.
                read = tape(needle_pos, 'r');
                write = cards[state, read, 0];
                // A write happens only when the symbol changes, so countervar_1 stays equal to the
                // number of 1s and no duplicate pieces are spawned.
                if (read != write)
                {
                    tape(needle_pos, 'w', write);

                    if (write == 0)
                    {
                        countervar_1 -= 1;
                    }
                    else if (write == 1)
                    {
                        countervar_1 += 1;
                    }
                    Counter_Update("1", "" + countervar_1);
                }


                direction = cards[state, read, 1];
                // needle_pos gets its target before the animation, and the move phase steers
                // toward it.
                if (direction == 0)
                {
                    needle_pos -= 1;
                }
                else
                {
                    needle_pos += 1;
                }
                phase = 'm';
            }
            // Step 2: Move
            else if (phase == 'm')
            {


                if (direction == 0)
                {
                    left();
                    x = transform.position.x;
                    // Movement stops once the needle is within 0.01 of the target or past it.
                    // Large frame steps can overshoot (speed 3 at 0.05 s moves 0.15), and the snap
                    // below corrects that.
                    if (x - needle_pos < 0.01) //set bound
                    {
                        transform.position += Vector3.right * (needle_pos - x); //set precisely
                        phase = 's';
                    }
                }
                else if (direction == 1)
                {
                    right();
                    float x = transform.position.x;
                    if (needle_pos - x < 0.01) //set bound
                    {
                        transform.position += Vector3.right * (needle_pos - x); //set precisely
                        phase = 's';
                    }
                }
            }
            else if (phase == 's')
            { //Step 3: Change state
                countervar_move += 1;

                Counter_Update("move", "" + countervar_move);
                // read and state are still the values from the read phase.
                state = cards[state, read, 2];
                if (state == -1)
                { // Halt sequence.  
                    Halt_alt();
                }
                else
                {
                    // The state indexes statetext, so it must be below that array's length.
                    StateText.GetComponent<MeshRenderer>().material = statetext[state];
                }

                phase = 'r';
            }
        }
    }
}
