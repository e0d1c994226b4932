/*
 * A click passes this button's function number to the draw button manager, then has it spawn a new
 * moving dot.
 */
using UnityEngine;

public class button_Tdraw : MonoBehaviour
{
    public int function;
    void OnMouseDown()
    {
        GameObject.Find("draw button manager").GetComponent<button_draw>().function = function;
        GameObject.Find("draw button manager").GetComponent<button_draw>().Click();
    }
}
