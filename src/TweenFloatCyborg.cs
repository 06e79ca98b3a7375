/*
 * Animates the public float current toward a target with DOTween. Each step writes into current
 * and refreshes the optional label text, and other code reads current directly. Starting a new
 * tween first completes the previous one, which jumps current to that tween's end value so the new
 * tween starts from there.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;




public class TweenFloatCyborg : MonoBehaviour
{

    #region INTRO 
    public string note = "tweens a float, auto updates an optional label, use tweenFloatCyborg.current to get the current value";
    public Text optionalLabel;

    public float current;
    Tweener tweener;
    #endregion




    //---------------------
    #region MAIN METHODS

    //---------------------
    #endregion




    //---------------------

    #region UPDATE METHODS


    #endregion




    //---------------------
    #region GET METHODS

    public void TweenFloat(float end,float duration)
    {

        // make sure last one has completed

        tweener.Complete();
        // The start value is current at call time, e.g. current 10 and TweenFloat(100, 3) climb
        // from 10 to 100 over 3 s.
        tweener = DOTween.To(x => { current = x; UpdateGUI(); }, current, end, duration);


    }

    public void TweenFloat(float end, float duration,Text optionalLabel)
    {
        // Stored in the field, so later calls without a label keep updating this one.
        this.optionalLabel = optionalLabel;

        TweenFloat(end, duration);
    }


    void UpdateGUI()
    {

        if (optionalLabel != null)
        {
            // Default float formatting, so intermediate steps show unrounded fractions.
            optionalLabel.text = current.ToString();
        }

        
    }
    #endregion




    //---------------------
    #region TRIGGERS


    [EditorButton]
    void TestTweenAdd90()
    {
        // Each press adds 90 to the value the previous tween was heading to, since completing it
        // first sets current to that end.
        TweenFloat(current + 90, 3);
    }
    #endregion


}
