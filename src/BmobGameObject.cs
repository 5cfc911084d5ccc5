using UnityEngine;
using cn.bmob.io;

/// <summary>
/// 该类继承自 cn.bmob.io.BmobTable 
/// 为避免出现名称冲突  自定义的类名前面加了Bmob
/// 为该表增加 score playerName type 字段   其中score 类型为long  playerName 和 type 类型为string
/// </summary>
public class BmobGameObject : BmobTable
{
    public BmobLong score { get; set; }

    public string playerName { get; set; }

    public string type { get; set; }

    /// <summary>
    /// Field keys must match those written in write; readFields and write have to stay in step when
    /// a column is added.
    /// </summary>
    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        this.score = input.getLong("score");
        this.type = input.getString("type");
        this.playerName = input.getString("playerName");

    }

    public override void write(BmobOutput output, bool all)
    {
        // Base fields are written first, then the three custom columns under the same names read
        // back in readFields.
        base.write(output, all);
        output.Put("score", score);
        output.Put("type", type);
        output.Put("playerName", playerName);
    }

}
