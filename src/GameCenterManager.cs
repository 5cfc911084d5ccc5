/*
 * Keeps the four leaderboards in C_Date.leaderBoardDic in step with a Bmob table. Start queries
 * each board once. ReportScore creates a row holding the board name, score and C_Date.playerName,
 * and re-queries that board from the create callback. Each query callback replaces the board's
 * list, already sorted highest score first, then calls onLoadComplete, so listeners get one call
 * per board loaded.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.bmob.io;

/// <summary>
/// 排行榜：把成绩存进 Bmob 的 GameObject 表，再把各榜按分数从高到低读进 C_Date.leaderBoardDic。
/// </summary>
public class GameCenterManager : MonoBehaviour
{
    // Bmob 中的表名（BmobGameObject 对应 GameObject 表）
    const string TABLE = "GameObject";
    // C_Win_New.getPHB 上传的四个榜
    static readonly string[] boards = { "com.miraLin.daboss.PHBScore", "com.miraLin.daboss.PHBsoldier", "com.miraLin.daboss.PHBarmy", "com.miraLin.daboss.PHBNewWorldScore" };
    // 每读完一个榜调用一次（LeaderBoardController 用它刷新列表）
    public System.Action onLoadComplete;

    void Start()
    {
        foreach (string board in boards)
        {
            loadBoard(board);
        }
    }

    //上传成绩，存好后重新读取该榜
    public void ReportScore(string board, long score)
    {
        BmobGameObject row = new BmobGameObject();
        row.type = board;
        row.score = new BmobLong(score);
        row.playerName = C_Date.playerName;
        BmobUnity.Create(TABLE, row, () => { loadBoard(board); });
    }

    //读取一个榜，分数高的在前
    void loadBoard(string board)
    {
        BmobQuery query = new BmobQuery().WhereEqualTo("type", board).OrderByDescending("score");
        BmobUnity.Find<BmobGameObject>(TABLE, query, (List<BmobGameObject> rows) =>
        {
            // Indexer assignment adds the key if absent or replaces the old list.
            C_Date.leaderBoardDic[board] = rows;
            if (onLoadComplete != null)
            {
                onLoadComplete();
            }
        });
    }
}
