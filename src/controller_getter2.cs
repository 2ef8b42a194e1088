/*
 * Turns the menu switchers' indexes into the players' settings: a type index is cast to
 * ControllerType, and a color index picks from colors, so both lists must share one order.
 */
using UnityEngine;

//Reads players' menu
public class ControllerGetter2 : MonoBehaviour
{
    public TextSwitcher type1, color1, type2, color2;
    public Color[] colors;


    //getters
    public ControllerType getType1() { return (ControllerType)type1.index; }
    public Color getColor1() { return colors[color1.index]; }
    public ControllerType getType2() { return (ControllerType)type2.index; }
    public Color getColor2() { return colors[color2.index]; }
}
