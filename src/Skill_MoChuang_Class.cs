/*
 * Produces a random resource on a self-rescheduling 10-second timer. Each callback picks one of
 * six resource indices, sizes the amount from the attack-speed level, and adds it through
 * C_pan_ZiYuan.changeZiYuan. It then queues the next round and shows a message built with
 * returnTheZiYuanName. With ifNewSkill true, rounds continue only while Skills[3] still carries
 * this skill's name; the other branch repeats the same steps with no stop condition.
 */
using UnityEngine;

public class Skill_MoChuang_Class : BaseSkillClass
{
    public Skill_MoChuang_Class() : base()
    {
        SkillName = "魔创";
        SkillDescription = "每10秒随机制造一些资源。(<color=#9400D3>每升3攻击速度等级，增加制造量</color>)";
        UnlockLV = 30;
    }

    public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill)
    {
        Timer.Wait(10, () =>
        {
            if (!ifNewSkill)
            {
                int howMuch = 0;
                // Range(0, 6) on ints yields 0 to 5, each equally likely.
                int whichZiYuan = Random.Range(0, 6);
                //获得资源种类
                switch (whichZiYuan)
                {
                    case (int)ZiYuanTypes.bread:
                    case (int)ZiYuanTypes.iron:
                        // Integer division raises the amount every third speed level, e.g. level 7
                        // gives (2+2)*120 = 480 here, while ice or fire would get 360 and magic or
                        // holy 240.
                        howMuch = (2 + who.costAttCD_LV / 3) * 120;
                        break;
                    case (int)ZiYuanTypes.ice:
                    case (int)ZiYuanTypes.fire:
                        howMuch = (2 + who.costAttCD_LV / 3) * 90;
                        break;
                    case (int)ZiYuanTypes.magic:
                    case (int)ZiYuanTypes.holy:
                        howMuch = (2 + who.costAttCD_LV / 3) * 60;
                        break;
                    // An index matching no case leaves howMuch at 0, and changeZiYuan is still
                    // called with that zero.
                    default:
                        break;
                }

                //增加该资源
                C_pan_ZiYuan.changeZiYuan(whichZiYuan, howMuch);
                SkillEffect(who, where, false);
                C_Client.show_SkillTxt(where, "魔创:" + returnTheZiYuanName(whichZiYuan) + "+" + howMuch);
            }
            else
            {
                // If slot 3 now holds a different skill, nothing is produced and no new wait is
                // queued, so the loop ends.
                if (who.Skills[3].SkillName == "魔创")
                {
                    int howMuch = 0;
                    int whichZiYuan = Random.Range(0, 6);
                    //获得资源种类
                    switch (whichZiYuan)
                    {
                        case (int)ZiYuanTypes.bread:
                        case (int)ZiYuanTypes.iron:
                            howMuch = (2 + who.costAttCD_LV / 3) * 120;
                            break;
                        case (int)ZiYuanTypes.ice:
                        case (int)ZiYuanTypes.fire:
                            howMuch = (2 + who.costAttCD_LV / 3) * 90;
                            break;
                        case (int)ZiYuanTypes.magic:
                        case (int)ZiYuanTypes.holy:
                            howMuch = (2 + who.costAttCD_LV / 3) * 60;
                            break;
                        default:
                            break;
                    }

                    //增加该资源
                    C_pan_ZiYuan.changeZiYuan(whichZiYuan, howMuch);
                    SkillEffect(who, where, true);
                    C_Client.show_SkillTxt(where, "魔创:" + returnTheZiYuanName(whichZiYuan) + "+" + howMuch);
                }
            }
        });
    }

    //资源种类判断
    private static string returnTheZiYuanName(int x)
    {
        // Maps a resource index to its display name; an index matching no case returns
        // string.Empty.
        string name = string.Empty;

        //获得资源种类
        switch (x)
        {
            case (int)ZiYuanTypes.bread:
                name = "面包";
                break;
            case (int)ZiYuanTypes.iron:
                name = "钢铁";
                break;
            case (int)ZiYuanTypes.ice:
                name = "冰霜";
                break;
            case (int)ZiYuanTypes.fire:
                name = "烈焰";
                break;
            case (int)ZiYuanTypes.magic:
                name = "魔能";
                break;
            case (int)ZiYuanTypes.holy:
                name = "神圣";
                break;
        }
        return name;
    }
}
