using UnityEngine;

/// <summary>
/// 顶部五个页签按钮（C_Client.btn_topPanBtn 的 0..4 号）：士兵、雇佣、资源、商店、图鉴。
/// 点击页签：显示该面板，隐藏其余四个，把外框移到该按钮上，并清除各面板的选中状态。
/// 场景里要填的字段（依次对应 0..4 号按钮）：
///   pan_soldier    士兵面板（C_pan_Soldier 的列表）
///   pan_guYong     雇佣面板（C_pan_GuYong 的列表）
///   pan_ziYuan     资源面板（C_pan_ZiYuan 的建筑与资源）
///   pan_xingYunCao 商店面板（C_pan_XingYunCao 的幸运草商店）
///   pan_book       图鉴面板（C_Book 的指示、设置、崇拜）
/// 五个按钮各自调用对应的静态方法 OnButtonClick_soldier / _guyong / _ziyuan / _xingyuncao / _book。
/// </summary>
public class TheTopSliderControl : MonoBehaviour {
	public GameObject pan_soldier;
	public GameObject pan_guYong;
	public GameObject pan_ziYuan;
	public GameObject pan_xingYunCao;
	public GameObject pan_book;
	private static TheTopSliderControl theTopSlider;

	void Start () {
		theTopSlider = this;
	}

	public static void OnButtonClick_soldier(){ theTopSlider.showPan(0); }
	public static void OnButtonClick_guyong(){ theTopSlider.showPan(1); }
	public static void OnButtonClick_ziyuan(){ theTopSlider.showPan(2); }
	public static void OnButtonClick_xingyuncao(){ theTopSlider.showPan(3); }
	public static void OnButtonClick_book(){ theTopSlider.showPan(4); }

	//显示第x个面板，隐藏其余面板
	void showPan(int x){
		GameObject[] pans = { pan_soldier, pan_guYong, pan_ziYuan, pan_xingYunCao, pan_book };
		for (int i = 0; i < 5; i++) {
			pans[i].SetActive(i == x);
		}
		C_Client.moveImg_TopBTNWaiKuang(x);
		C_pan_Soldier.click_TopBtn_HaveToDo_soldier();
		C_pan_GuYong.click_TopBtn_HaveToDo_guYong();
		C_pan_ZiYuan.click_TopBtn_HaveToDo_ziYuan();
	}
}
