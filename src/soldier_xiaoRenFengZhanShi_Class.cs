/// <summary>
/// Sets up one soldier type: its constructor writes fixed level-one stats and costs into the base
/// fields and starts it unhired.
/// </summary>
public class soldier_xiaoRenFengZhanShi_Class : BaseSoldierClass {
	Skill_Wu_Class skill_Wu = new Skill_Wu_Class ();
	Skill_FengZhiZhanShi_Class skill_FengZhiZhanShi = new Skill_FengZhiZhanShi_Class ();
	public soldier_xiaoRenFengZhanShi_Class(){
		Name = "小人风战士";
		Description = "小人战士中的佼佼者，天生的战士！";
		LV = 1;
		AddATK_LV = 1;
		costAttCD_LV = 1;
		ATK = 33200;
		AttCD = 3f;
		costGold_GuYong = 8466000;
		ziYuan = 1;
		costZiYuan_GuYong = 200;
		isBeGuYong = false;
		TeXing = skill_Wu;
		// Writes slot 0 of the base Skills array, so that array must already exist when the base
		// constructor finishes.
		Skills [0] = skill_FengZhiZhanShi;
		QuanZhong = 15;
	}
}
