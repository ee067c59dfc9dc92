/*
 * Holds shared static state and shows the score each frame, loading AppleScene when it reaches 12.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TypeOfClicable : MonoBehaviour
{
    public TextMeshProUGUI myText;
    public static int score = 0;

    public static Type currenType;
    public static GameObject CurrentObject;
    private void Update()
    {
        myText.text = "Счёт: " + score.ToString();
        if (score == 12)
        {
            // Static fields outlive a scene load, so the score is reset here first.
            score = 0;
            SceneManager.LoadScene("AppleScene");
        }
    }
}
