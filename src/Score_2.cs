/*
 * Every frame copies an_banh._score and shows it as one digit sprite on num1.
 */
using UnityEngine;

public class Score_2 : MonoBehaviour
{
    public int score;
    public static int bonus;
    public static int numFish;
    public Sprite[] listSprite;
    public GameObject num1;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        changeSprite();
    }

    /// <summary>
    /// Scores 0 to 9 use listSprite[score]; 10 to 99 show the tens digit, so 47 selects
    /// listSprite[4]; from 100 on, the sprite stays as it was.
    /// </summary>
    public void changeSprite()
    {
        score = an_banh._score;
        if (score < 10)
        {
            num1.GetComponent<SpriteRenderer>().sprite = listSprite[score];
        }
        else if (score < 100)
        {
            num1.GetComponent<SpriteRenderer>().sprite = listSprite[score / 10];
        }
    }
}
