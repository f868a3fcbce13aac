/*
 * Fills three labels with a count, a description and a suggestion. Each setter returns false, and
 * logs, when its label is unassigned. When DupDataManager holds a nonzero activityId, Start hides
 * the count and suggestion labels.
 */
using System;
using UnityEngine;

public class Descrption : MonoBehaviour
{
    public UILabel textFrequency;
    public UILabel textDes;
    public UILabel textSug;

    void Start()
    {
        if (DupDataManager.GetInstance().activityId != 0)
        {
            textSug.gameObject.SetActive(false);
            textFrequency.gameObject.SetActive(false);
        }
    }

    private bool setFrequency(int curFrequency, int Count)
    {
        if (textFrequency == null)
        {
            GLogger.Log("UILabel textFrequency = null;");
            return false;
        }
        // Example: 3 and 5 give "3/5".
        string content = Convert.ToString(curFrequency) + "/" + Convert.ToString(Count);
        textFrequency.text = content;

        return true;
    }

    /// <summary>
    /// When textDes is null, the text is left untouched and the method returns false.
    /// </summary>
    private bool setDesc(string Desc)
    {
        if (textDes == null)
        {
            GLogger.Log("UILabel textFrequency = null;");
            return false;
        }
        textDes.text = Desc;

        return true;
    }

    private bool setSug(string Sug)
    {
        if (textSug == null)
        {
            GLogger.Log("UILabel textFrequency = null;");
            return false;
        }
        textSug.text = Sug;

        return true;
    }
}
