/*
 * Applies the attack-time effects of the items in C_Date.ShengQis to the soldier at index whox.
 * checkShengQiSkill_Attack walks that list and sends item numbers 7, 8, 9 and 15 to one
 * chance-based effect each. Each effect is scaled by that item's LV, and any other number does
 * nothing.
 */
using UnityEngine;

public class C_ShengQi_Skill : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }


    //------------------------------------------
    public static void toCheckShengQiSkill_Attack(int whox)
    {
        checkShengQiSkill_Attack(whox);
    }

    static void checkShengQiSkill_Attack(int whox)
    {
        // Each list entry rolls on its own, so two entries with the same BianHao can both fire in
        // one call.
        for (int i = 0; i < C_Date.ShengQis.Count; i++)
        {
            switch (C_Date.ShengQis[i].BianHao)
            {

                case 7:
                    ShengQiSkill_HongLongZhiXin(whox, C_Date.ShengQis[i].LV);
                    break;

                case 8:
                    ShengQiSkill_SheQuZhiZhua(whox, C_Date.ShengQis[i].LV);
                    break;

                case 9:
                    ShengQiSkill_GangLianQuanTao(whox, C_Date.ShengQis[i].LV);
                    break;

                case 15:
                    ShengQiSkill_HuangJinQuanZhang(whox, C_Date.ShengQis[i].LV);
                    break;

                default:
                    break;
            }
        }
    }


    //------------------------------------------

    static void ShengQiSkill_HongLongZhiXin(int whox, int LVx)
    {
        // With int bounds Random.Range excludes 100000, so this passes for 15 of 100000 values. At
        // LV 3 the factor is 0.004 + 0.006, about a 1% ATK boost.
        if (Random.Range(0, 100000) < 15)//10万分之15
        {
            long addATK = (long)(C_Date.Soldiers[whox].ATK * (0.004 + 0.002 * LVx));
            C_pan_Soldier.public_addATK(whox, addATK);
            C_Client.show_littleNews("红龙之心使 <color=#0000FF>" + C_Date.Soldiers[whox].Name + "</color> 的攻击力增加了" + ((0.004 + 0.002 * LVx) * 100d).ToString() + "%！");
        }
    }


    //------------------------------------------

    static void ShengQiSkill_SheQuZhiZhua(int whox, int LVx)
    {

        // Range(0, 100) yields 0 to 99, so "<= 9" is a 10% chance. The bounds keep ziYuan between
        // 0 and 5 before it is used as a resource index.
        if (Random.Range(0, 100) <= 9 && C_Date.Soldiers[whox].ziYuan >= 0 && C_Date.Soldiers[whox].ziYuan < 6)
        {
            // LV 2 gives 20 + 2 × 10 = 40 units of the soldier's own resource.
            int get = 20 + LVx * 10;
            C_pan_ZiYuan.changeZiYuan(C_Date.Soldiers[whox].ziYuan, get);
            C_Client.show_SkillTxt(whox, "摄取:+" + get.ToString() + returnTheZiYuanName(C_Date.Soldiers[whox].ziYuan));
        }
    }

    /// <summary>
    /// Maps a ziYuan value to its display label. A value that matches no case returns an empty
    /// string.
    /// </summary>
    static string returnTheZiYuanName(int x)
    {
        string name = string.Empty;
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

            default:
                break;
        }
        return name;
    }

    //------------------------------------------

    static void ShengQiSkill_GangLianQuanTao(int whox, int LVx)
    {
        // Only a soldier whose ziYuan is iron can trigger this, with a 10% chance.
        if (C_Date.Soldiers[whox].ziYuan == (int)ZiYuanTypes.iron && Random.Range(0, 100) <= 9)
        {
            // The sum starts at 1 and then adds the ATK of every iron soldier, including the one
            // that triggered it.
            long all = 1;
            for (int i = 0; i < C_Date.Soldiers.Count; i++)
            {
                if (C_Date.Soldiers[i].ziYuan == (int)ZiYuanTypes.iron)
                {
                    all += C_Date.Soldiers[i].ATK;
                }
            }
            // Example: iron ATKs of 100 and 200 at LV 2 give 301 × 0.7 = 210.7, which truncates to
            // 210.
            all = (long)(all * (0.4 + 0.15 * LVx));

            // A long sum that wrapped past its maximum turns negative. Both a negative result and
            // one above 9e18 are therefore replaced by 9000000000000000000.
            if (all > 9000000000000000000 || all < 0)
            {
                all = 9000000000000000000;
            }
            C_Client.change_Both(all);
            C_Client.show_SkillTxt(whox, "小钢铁神拳！<color=#ff0000>" + all.ToString() + "</color>");
        }
    }

    //------------------------------------------

    static void ShengQiSkill_HuangJinQuanZhang(int whox, int LVx)
    {
        // Values 0 to 4 pass, a 5% chance. At LV 1 the factor is about 0.5, so ATK 1000 yields 500
        // gold, with the same 9e18 cap.
        if (Random.Range(0, 100) < 5)
        {
            long get = (long)(C_Date.Soldiers[whox].ATK * (0.35 + 0.15 * LVx));
            if (get < 0 || get > 9000000000000000000)
            {
                get = 9000000000000000000;
            }
            C_Client.add_Gold(get);
            C_Client.show_SkillTxt(whox, "黄金权杖！金币+<color=#ff0000>" + get.ToString() + "</color>");
        }
    }




}
