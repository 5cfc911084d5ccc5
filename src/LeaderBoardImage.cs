using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the three text fields of one leaderboard row, filled by LeaderBoardController.
/// </summary>
public class LeaderBoardImage : MonoBehaviour
{
    public Text rank;
    public Text name;
    public Text score;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
