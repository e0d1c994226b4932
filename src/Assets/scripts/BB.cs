/*
 * On a mouse click, loads one of six preset transition tables into the Needle component, choosing
 * the table by index. Each table is indexed as [state, symbol read, slot], and the slots hold the
 * symbol to write, the direction (0 moves left, anything else moves right) and the next state,
 * where -1 halts. Any index outside 1 to 6 leaves the current table unchanged.
 */
using UnityEngine;

public class BB : MonoBehaviour
{
    public int index;


    void OnMouseDown()
    {
        // The needle is found by its object name on every click, so a scene object named exactly
        // "Needle" must exist.
        Needle NEED = GameObject.Find("Needle").GetComponent<Needle>();

        if (index == 1)
        {
            // A single-state table: reading 0 writes 1, moves right and halts at once.
            NEED.cards = new int[1, 2, 3] { { { 1, 1, -1 }, { 123, 456, 789 } } };
        }
        else if (index == 2)
        {
            NEED.cards = new int[2, 2, 3] { { { 1, 1, 1 }, { 1, 0, 1 } }, { { 1, 0, 0 }, { 1, 1, -1 } } };
        }
        else if (index == 3)
        {
            NEED.cards = new int[3, 2, 3] { { { 1, 1, 1 }, { 1, 1, -1 } }, { { 0, 1, 2 }, { 1, 1, 1 } }, { { 1, 0, 2 }, { 1, 0, 0 } } };
        }
        else if (index == 4)
        {
            NEED.cards = new int[4, 2, 3] { { { 1, 1, 1 }, { 1, 0, 1 } }, { { 1, 0, 0 }, { 0, 0, 2 } }, { { 1, 1, -1 }, { 1, 0, 3 } }, { { 1, 1, 3 }, { 0, 1, 0 } } };
        }
        else if (index == 5)
        {
            NEED.cards = new int[5, 2, 3] { { { 1, 1, 1 }, { 1, 0, 2 } }, { { 1, 1, 2 }, { 1, 1, 1 } }, { { 1, 1, 3 }, { 0, 0, 4 } }, { { 1, 0, 0 }, { 1, 0, 3 } }, { { 1, 1, -1 }, { 0, 0, 0 } } };
        }
        else if (index == 6)
        {
            NEED.cards = new int[6, 2, 3] { { { 1, 1, 1 }, { 1, 0, 4 } }, { { 1, 1, 2 }, { 1, 1, 5 } }, { { 1, 0, 3 }, { 0, 1, 1 } }, { { 1, 1, 4 }, { 0, 0, 2 } }, { { 1, 0, 0 }, { 0, 1, 3 } }, { { 1, 0, -1 }, { 1, 1, 2 } } };
        }
    }
}
