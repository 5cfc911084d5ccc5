/// <summary>
/// Builds another soldier type, with fixed stats, six ziYuan and a zero ziYuan hiring cost.
/// </summary>
public class soldier_yuanGuLongSha_Class : BaseSoldierClass {
	Skill_Wu_Class skill_Wu = new Skill_Wu_Class ();
	Skill_PangDa_Class skill_PangDa = new Skill_PangDa_Class ();
	public soldier_yuanGuLongSha_Class(){
		Name = "远古龙鲨";
		Description = "远古时期的庞大怪物。";
		LV = 1;
		AddATK_LV = 1;
		costAttCD_LV = 1;
		ATK =1886670000;
		AttCD = 5f;
		// This literal is too large for int, so costGold_GuYong must be a type that can hold a
		// long value.
		costGold_GuYong = 135885520080000;
		ziYuan = 6;
		costZiYuan_GuYong = 0;
		isBeGuYong = false;
		TeXing = skill_Wu;
		Skills [0] = skill_PangDa;
		QuanZhong = 13;

	}
}
