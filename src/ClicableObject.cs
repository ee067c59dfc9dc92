/*
 * Handles mouse clicks on apples and baskets as a two-step pick-and-drop, keeping the selection in
 * the static fields of TypeOfClicable. A click while a basket type is selected only records this
 * object and its type. A click while an apple type is selected has one of three outcomes. It
 * scores and destroys that apple at the matching basket. It switches the selection to another
 * apple. Or it destroys the apple without scoring at any other target.
 */
using UnityEngine;

public class ClicableObject : MonoBehaviour
{

    /// <summary>
    /// Set per object and compared against TypeOfClicable.currenType to decide what a click does.
    /// </summary>
    public Type TypeOfClicableObject;


    public void OnMouseDown()
    {


        
        // A basket selection holds no apple, so any click, apple or basket, simply becomes the new
        // selection.
        if (TypeOfClicable.currenType == Type.BasketGreen || TypeOfClicable.currenType == Type.BasketRed || TypeOfClicable.currenType == Type.BasketDead)
        {

            TypeOfClicable.currenType = TypeOfClicableObject;
            TypeOfClicable.CurrentObject = gameObject;

        }
        else
        {

            // A selected type other than the three apple types matches no case, so the click
            // changes nothing.
            switch (TypeOfClicable.currenType)
            {

                case Type.AppleRed:
                    // Example: holding a red apple and clicking the red basket adds 1 to score and
                    // removes the apple, and the basket becomes the selection.
                    if (TypeOfClicableObject == Type.BasketRed)
                    {
                        TypeOfClicable.score += 1;
                        TypeOfClicable.currenType = TypeOfClicableObject;
                        Destroy(TypeOfClicable.CurrentObject);
                    }
                    else if (TypeOfClicableObject == Type.AppleRed || TypeOfClicableObject == Type.AppleGreen || TypeOfClicableObject == Type.AppleDead)
                    {

                        // Clicking another apple swaps the selection, and the previously held
                        // apple stays in the scene.
                        TypeOfClicable.CurrentObject = gameObject;
                        TypeOfClicable.currenType = TypeOfClicableObject;
                    }
                    else
                    {
                        // Any other target, such as a basket of another colour, discards the held
                        // apple without scoring.
                        TypeOfClicable.currenType = TypeOfClicableObject;
                        Destroy(TypeOfClicable.CurrentObject);
                    }
                    break;

                // Same three outcomes as the red case, keyed to the green basket.
                case Type.AppleGreen:
                    if (TypeOfClicableObject == Type.BasketGreen)
                    {
                        TypeOfClicable.score += 1;
                        TypeOfClicable.currenType = TypeOfClicableObject;
                        Destroy(TypeOfClicable.CurrentObject);
                    }
                    else if (TypeOfClicableObject == Type.AppleRed || TypeOfClicableObject == Type.AppleGreen || TypeOfClicableObject == Type.AppleDead)
                    {

                        TypeOfClicable.CurrentObject = gameObject;
                        TypeOfClicable.currenType = TypeOfClicableObject;
                    }
                    else
                    {
                        TypeOfClicable.currenType = TypeOfClicableObject;
                        Destroy(TypeOfClicable.CurrentObject);
                    }
                    break;

                // Same three outcomes, keyed to the dead basket.
                case Type.AppleDead:
                    if (TypeOfClicableObject == Type.BasketDead)
                    {
                        TypeOfClicable.score += 1;
                        TypeOfClicable.currenType = TypeOfClicableObject;
                        Destroy(TypeOfClicable.CurrentObject);
                    }
                    else if (TypeOfClicableObject == Type.AppleRed || TypeOfClicableObject == Type.AppleGreen || TypeOfClicableObject == Type.AppleDead)
                    {

                        TypeOfClicable.CurrentObject = gameObject;
                        TypeOfClicable.currenType = TypeOfClicableObject;
                    }
                    else
                    {
                        TypeOfClicable.currenType = TypeOfClicableObject;
                        Destroy(TypeOfClicable.CurrentObject);
                    }
                    break;

            }
        }
    }
}
