/*
 * Shows health and the mission result in two text fields; Complete(true, 3) writes "MISSION
 * COMPLETE ***".
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGame : MonoBehaviour
{
    public Text hp;
    public Text result;

    public void SetHP(int health)
    {
        hp.text = health.ToString();
    }

    public void Complete(bool win, int stars)
    {
        result.text = (win ? "MISSION COMPLETE " : "MISSION FAILED ") + new string('*', stars);
    }
}
