/*
 * Holds six card sprite slots that are assigned in the Inspector, with no behaviour of its own.
 */
using UnityEngine;

public class HomeUIController : MonoBehaviour
{
    //UI元素
    public UISprite cardImage1 = null;
    public UISprite cardImage2 = null;
    public UISprite cardImage3 = null;
    public UISprite cardImage4 = null;
    public UISprite cardImage5 = null;
    public UISprite cardImage6 = null;
}
