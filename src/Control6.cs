/*
 * Tracks a set of completion flags and shows the finish effect once every flag is set.
 */
using UnityEngine;

public class Control6 : MonoBehaviour {
    public bool[] FinishAction;
    public ControlFinish effFinish;
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// k must be a valid index. Once all flags are true, each further call shows the finish again,
    /// and an empty array counts as finished.
    /// </summary>
    public void SetFinishAction(int k)
    {
        FinishAction[k] = true;
        if (CheckFinishScreen())
        {
            effFinish.Show();
        }
    }
    bool CheckFinishScreen()
    {
        for (int i = 0; i < FinishAction.Length; i++)
        {
            if (!FinishAction[i])
                return false;
        }
        return true;
    }
}
