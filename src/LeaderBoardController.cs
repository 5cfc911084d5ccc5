using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Fills a pooled list of leaderboard rows from C_Date.leaderBoardDic for the selected board.
/// </summary>
public class LeaderBoardController : MonoBehaviour
{
    public GameObject prefab;
    public GameObject content;
    public string currentType;
    public GameCenterManager manager;
    // Use this for initialization
    void Start()
    {
        // The first board shown is the score board that C_Win also reports to.
        currentType = "com.miraLin.daboss.PHBScore";
        // The list redraws when the manager finishes loading, so data that arrives after OnEnable
        // still appears; it is drawn once here too, as OnEnable ran before currentType was set.
        manager.onLoadComplete = updateLeadBoard;
        updateLeadBoard();
    }

    void OnEnable()
    {
        updateLeadBoard();
    }

    public void changeType(string type)
    {
        currentType = type;
        updateLeadBoard();
    }

    public void updateLeadBoard()
    {
        List<BmobGameObject> leaders;
        // Old rows are returned to the pool first, so repeated refreshes never stack rows.
        clearLeadBoard(content);
        // A board with no loaded entries leaves the list empty.
        if (C_Date.leaderBoardDic.TryGetValue(currentType, out leaders))
		{
			for (int i = 0; i < leaders.Count; i++)
			{
                BmobGameObject leader = leaders[i];
                GameObject go = SimplePool.Spawn(prefab);
                // Pooled rows may keep a previous scale, so it is reset to one after the parent is
                // set.
                go.transform.parent = content.transform;
                go.transform.SetAsLastSibling();
                go.transform.localScale = Vector3.one;
                LeaderBoardImage s = go.GetComponent<LeaderBoardImage>();
                if (s)
                {
                    // Ranks are 1-based and follow the order of the loaded list, e.g. index 0
                    // shows rank 1.
                    s.rank.text = (i+1).ToString();
                    s.name.text = leader.playerName;
                    s.score.text = leader.score.ToString();
                }
			}
		}
    }

    /// <summary>
    /// Rows are despawned into the pool rather than destroyed, so they can be reused on the next
    /// refresh.
    /// </summary>
    public void clearLeadBoard(GameObject content)
    {
        foreach (Transform child in content.transform)
        {
            SimplePool.Despawn(child.gameObject);
        }
    }
}
