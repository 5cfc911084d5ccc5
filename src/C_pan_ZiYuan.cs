/*
 * Runs a six-resource panel: Start copies the inspector references into static fields, and after a
 * 0.2 s delay it draws the totals and starts one self-rescheduling production loop per building
 * type. Each tick runs ProduceZiYuan, which scales the amount, adds it with a ceiling, shows a
 * floating "+N" label and notifies C_SpellSkill. Clicking a building sets theSelect, and Update
 * then redraws its gold and resource cost each frame until click_TopBtn_HaveToDo_ziYuan clears it.
 * Buying spends the cost, and BuildABuild adds the building and raises both prices. Static entry
 * points reach the component through inScene, so Start must have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class C_pan_ZiYuan : MonoBehaviour {
	public Image pan_ziYuanMain;
	public Text[] txt_ziYuans_public;
	public Text[] txt_buildings_public;
	public Text[] txt_ziYuans_inGuYong_public;
	public Text txt_ProduceCD_public;
	private static Text txt_ProduceCD;
	/// <summary>
	/// Static copies of the inspector arrays, filled by firstSet, let the static display methods
	/// reach the panel's widgets.
	/// </summary>
	private static Text[] txt_ziYuans=new Text[6];//背包内的自由
	/// <summary>
	/// Cost rows: building header, gold price, resource name, resource price.
	/// </summary>
	public Text[] txt_solds=new Text[4];
	private static Text[] txt_buildings=new Text[6];
	public Image img_sold_public;
	private static Image img_sold;

	public Image img_NoSold_public;
	private static Image img_NoSold;

	public Image img_ziYuan;
	private static Text[] txt_ziYuans_inGuYong=new Text[6];//库存内的资源
	public Text txt_ziYuan_perfab;
	/// <summary>
	/// Set in Start; the static toProduceZiYuan goes through it, so only the most recently started
	/// instance receives calls.
	/// </summary>
	private static C_pan_ZiYuan inScene;//场景中的资源面板
	// Use this for initialization
	void Start () {
		inScene = this;

		//得到所有资源和建造情况，并显示
		firstSet();
		img_sold.gameObject.SetActive(false);
		img_NoSold.gameObject.SetActive(true);
		theSelect = -1;
		goShow();
	}

	private void firstSet(){
		for (int i = 0; i < 6; i++) {
			txt_ziYuans[i]=txt_ziYuans_public[i];
			txt_buildings[i]=txt_buildings_public[i];
			txt_ziYuans_inGuYong[i]=txt_ziYuans_inGuYong_public[i];
		}
		img_sold = img_sold_public;
		img_NoSold = img_NoSold_public;
		txt_ProduceCD = txt_ProduceCD_public;
	}

	// Update is called once per frame
	void Update () {
		// -1 means no building is selected; otherwise the cost rows are refreshed every frame so
		// their red/black colouring follows gold and resource changes.
		if(theSelect!=-1){
			show_ToBuild_need(theSelect);
		}
	}

	void goShow(){
		Timer.Wait (0.2f, delegate() {
			showZiYuan_all();
			show_building_num_all();
			timeTotimeAddZiYuan_zero();
			timeTotimeAddZiYuan_one();
			timeTotimeAddZiYuan_two();
			timeTotimeAddZiYuan_three();
			timeTotimeAddZiYuan_four();
			timeTotimeAddZiYuan_five();
		});
	}

	//显示六个资源
	void showZiYuan_all(){
		for (int i = 0; i < 6; i++) {
			showZiYuan(i);
		}
	}

	private static void showZiYuan(int x){
		txt_ziYuans[x].text=C_Date.ZiYuans[x].ToString();
		txt_ziYuans_inGuYong[x].text=C_Date.ZiYuans[x].ToString();
	}

	//whichZiYuan 是哪个资源 ，how是改变多少
	public static void changeZiYuan(int whichZiYuan,long how){
		// A positive amount is capped at 9000000000000000000. The "> 0" test catches a sum that
		// passes long.MaxValue and wraps negative, which is then clamped to the cap as well. Zero
		// and negative amounts are added as they are, with no lower bound.
		if (how > 0) {
			if(C_Date.ZiYuans[whichZiYuan]+how < 9000000000000000000 && C_Date.ZiYuans[whichZiYuan]+how > 0){
				C_Date.ZiYuans[whichZiYuan]+=how;
			}else{
				C_Date.ZiYuans[whichZiYuan]=9000000000000000000;
			}
		} else {
			C_Date.ZiYuans[whichZiYuan]+=how;
		}
		showZiYuan(whichZiYuan);
	}

	private void ProduceZiYuan(int whichZiYuan,long how){
		// Multiplies by C_Date.ZiYuan_CanShu as a float and truncates toward zero before the
		// amount is applied and shown.
		how = (long)(how * (float)C_Date.ZiYuan_CanShu);
		changeZiYuan (whichZiYuan, how);
		show_addZiYuan_flyPerfab (whichZiYuan, how);
		C_SpellSkill.toCheckSkill_ZiYuanProduct_common (whichZiYuan, how);
	}

	//修改了状态，别报错 conflicting
	public static void toProduceZiYuan(int whichZiYuan,long how){
		inScene.ProduceZiYuan (whichZiYuan, how);
	}

	void show_building_num_all(){
		for (int i = 0; i < 6; i++) {
			show_building_num(i);
		}
	}

	private static void show_building_num(int x){
		txt_buildings [x].text = C_Date.Buildings [x].ToString ();
	}

	void timeTotimeAddZiYuan_zero(){
		// The delay is read again on each cycle, because every callback reschedules its own
		// method. A change to ProduceCD takes effect after the wait already running ends. The loop
		// keeps going even while the building count is zero.
		Timer.Wait (C_Date.ProduceCD [0], delegate() {
			if (C_Date.Buildings [0] > 0) {
				// Output is the count times (1 + count/50*0.1). If the counts are integers, the
				// bonus rises once every 50 buildings: 120 buildings give 120/50=2, a factor of
				// 1.2, and 144 units.
				int how = (int)(C_Date.Buildings[0] * (1+C_Date.Buildings[0]/50*0.1));
				ProduceZiYuan ((int)ZiYuanTypes.bread, how);
			}
			timeTotimeAddZiYuan_zero ();
		});
	}

	void timeTotimeAddZiYuan_one(){
		Timer.Wait (C_Date.ProduceCD [1], delegate() {
			if (C_Date.Buildings [1] > 0) {
				int how = (int)(C_Date.Buildings[1] * (1+C_Date.Buildings[1]/50*0.1));
				ProduceZiYuan ((int)ZiYuanTypes.iron, how);
			}
			timeTotimeAddZiYuan_one ();
		});
	}

	void timeTotimeAddZiYuan_two(){
		Timer.Wait (C_Date.ProduceCD [2], delegate() {
			if (C_Date.Buildings [2] > 0) {
				// This loop and the next use a 0.01 step in the bonus factor, not 0.1.
				int how = (int)(C_Date.Buildings[2] * (1+C_Date.Buildings[2]/50*0.01));
				ProduceZiYuan ((int)ZiYuanTypes.ice, how);
			}
			timeTotimeAddZiYuan_two ();
		});
	}

	void timeTotimeAddZiYuan_three(){
		Timer.Wait (C_Date.ProduceCD [3], delegate() {
			if (C_Date.Buildings [3] > 0) {
				int how = (int)(C_Date.Buildings[3] * (1+C_Date.Buildings[3]/50*0.01));
				ProduceZiYuan ((int)ZiYuanTypes.fire, how);
			}
			timeTotimeAddZiYuan_three ();
		});
	}

	void timeTotimeAddZiYuan_four(){
		Timer.Wait (C_Date.ProduceCD [4], delegate() {
			if (C_Date.Buildings [4] > 0) {
				int how = (int)(C_Date.Buildings[4] * (1+C_Date.Buildings[4]/50*0.1));
				ProduceZiYuan ((int)ZiYuanTypes.magic, how);
			}
			timeTotimeAddZiYuan_four ();
		});
	}

	void timeTotimeAddZiYuan_five(){
		Timer.Wait (C_Date.ProduceCD [5], delegate() {
			if (C_Date.Buildings [5] > 0) {
				int how = (int)(C_Date.Buildings[5] * (1+C_Date.Buildings[5]/50*0.1));
				ProduceZiYuan ((int)ZiYuanTypes.holy, how);
			}
			timeTotimeAddZiYuan_five ();
		});
	}
	void show_addZiYuan_flyPerfab(int whichZiYuan,long how){
		// The label comes from SimplePool and goes back to it in the tween's OnComplete, so it
		// must not be destroyed by other code.
		Text a_txt = SimplePool.Spawn (txt_ziYuan_perfab.gameObject).GetComponent<Text> ();
		a_txt.text = "+" + how.ToString ();
		a_txt.transform.SetParent (pan_ziYuanMain.transform);
		RectTransform rect = a_txt.GetComponent<RectTransform> ();
		rect.localScale = new Vector2 (1, 1);
		// Lays the six resources out as a 3x2 grid. Column whichZiYuan%3 is 200px apart starting at
		// -180, and row whichZiYuan/3 is 153px apart starting at 90. For example, resource 4 lands
		// at (20, -63).
		rect.anchoredPosition = new Vector2 ((whichZiYuan % 3) * 200 - 180, 90 - (whichZiYuan / 3) * 153);
		// Floats the label 70 units up from its start position over 2 seconds.
		rect.DOLocalMove (new Vector3 ((whichZiYuan % 3) * 200 - 180, 90 - (whichZiYuan / 3) * 153 + 70, 0), 2).OnComplete (delegate() {
			SimplePool.Despawn (a_txt.gameObject);
		});
		a_txt.transform.Find ("img_ziYuan").GetComponent<Image> ().overrideSprite = ZiYuanSprite.ZiYuanSprites [whichZiYuan];
		// Moves the icon left of the text by its length: "+144" has 4 characters, so 4*-5.5-25 =
		// -47.
		a_txt.transform.Find ("img_ziYuan").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (a_txt.text.Length * -5.5f - 25, 0);
	}

	//建造
	public void click_btn_building(int x){
		theSelect = x;

		show_ToBuild_need (x);

		// XYCsc_jieDuan counts an ordered click sequence: building 2 moves it from 0 to 1, then 5
		// moves it to 2, then 0 moves it to 3. Clicking one of these three out of order resets it
		// to 0, and clicks on 1, 3 or 4 leave it unchanged.
		if (x == 2) {
			if(C_Date.XYCsc_jieDuan==0){C_Date.XYCsc_jieDuan++;}else{C_Date.XYCsc_jieDuan=0;}
		} else if (x == 5) {
			if(C_Date.XYCsc_jieDuan==1){C_Date.XYCsc_jieDuan++;}else{C_Date.XYCsc_jieDuan=0;}
		} else if (x == 0) {
			if(C_Date.XYCsc_jieDuan==2){C_Date.XYCsc_jieDuan++;}else{C_Date.XYCsc_jieDuan=0;}
		}
	}

	void show_ToBuild_need(int x){
		img_sold.gameObject.SetActive (true);
		img_NoSold.gameObject.SetActive (false);

		txt_solds [0].text = returnTheBuildingName (x) + " 建造所需：";
		txt_solds [1].text = string.Format("{0:0,0}",C_Date.Buildings_price_gold [x]);
		if (C_Date.Gold < C_Date.Buildings_price_gold [x]) {
			txt_solds [1].GetComponent<Text>().color=Color.red;
		} else {
			txt_solds [1].GetComponent<Text>().color=Color.black;
		}

		// A Buildings_name_ziYuan value below 6 indexes the resource the building costs. Any other
		// value means gold only, and the resource rows are hidden.
		if (C_Date.Buildings_name_ziYuan [x] < 6) {
			txt_solds [2].text = returnTheZiYuanName (C_Date.Buildings_name_ziYuan [x]);
			txt_solds [3].text = string.Format("{0:0,0}",C_Date.Buildings_price_ziYuan [x]);
			if (C_Date.ZiYuans [C_Date.Buildings_name_ziYuan [x]] < C_Date.Buildings_price_ziYuan [x]) {
				txt_solds [3].GetComponent<Text>().color=Color.red;
			} else {
				txt_solds [3].GetComponent<Text>().color=Color.black;
			}
			img_ziYuan.GetComponent<Image>().overrideSprite=ZiYuanSprite.ZiYuanSprites[C_Date.Buildings_name_ziYuan [x]];
			img_ziYuan.gameObject.SetActive(true);
			txt_solds [2].gameObject.SetActive(true);
			txt_solds [3].gameObject.SetActive(true);
		} else {
			img_ziYuan.gameObject.SetActive(false);
			txt_solds [2].gameObject.SetActive(false);
			txt_solds [3].gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Returns an empty string for indexes outside 0–5.
	/// </summary>
	private string returnTheBuildingName(int x){
		string theValue = string.Empty;
		switch (x) {
		case 0:
			theValue = "面包坊";
			break;
		case 1:
			theValue = "钢铁厂";
			break;
		case 2:
			theValue = "冰霜之屋";
			break;
		case 3:
			theValue = "烈焰之房";
			break;
		case 4:
			theValue = "魔能之居";
			break;
		case 5:
			theValue = "圣所";
			break;
		default:
			break;
		}
		return theValue;
	}

	private string returnTheZiYuanName(int x){
		string theValue = string.Empty;
		switch (x) {
		case (int)ZiYuanTypes.bread:
			theValue="面包";
			break;
		case (int)ZiYuanTypes.iron:
			theValue="钢铁";
			break;
		case (int)ZiYuanTypes.ice:
			theValue="冰霜";
			break;
		case (int)ZiYuanTypes.fire:
			theValue="烈焰";
			break;
		case (int)ZiYuanTypes.magic:
			theValue="魔能";
			break;
		case (int)ZiYuanTypes.holy:
			theValue="神圣";
			break;
		default:
			break;
		}
		return theValue;
	}

	private static int theSelect = -1;
	public void click_ToBuild(){
		// Checks gold and the resource cost before spending anything, and adds each shortfall's
		// name to one message.
		bool isOKtoBuild = true;
		string whyNOTtoBuild = string.Empty;
		if (C_Date.Gold < C_Date.Buildings_price_gold [theSelect]) {
			isOKtoBuild=false;
			whyNOTtoBuild+="金币 ";
		}
		if (C_Date.Buildings_name_ziYuan [theSelect] < 6 && C_Date.ZiYuans [C_Date.Buildings_name_ziYuan [theSelect]] < C_Date.Buildings_price_ziYuan [theSelect]) {
			isOKtoBuild=false;
			whyNOTtoBuild+=returnTheZiYuanName(C_Date.Buildings_name_ziYuan [theSelect]);
		}

		if (isOKtoBuild) {
			// Gold is spent through C_Client, but the resource is subtracted from C_Date.ZiYuans
			// directly, so showZiYuan_all is needed to refresh the text.
			C_Client.cost_Gold(C_Date.Buildings_price_gold [theSelect]);
			if(C_Date.Buildings_name_ziYuan [theSelect]<6){
				C_Date.ZiYuans[C_Date.Buildings_name_ziYuan [theSelect]]-=C_Date.Buildings_price_ziYuan [theSelect];
			}
			showZiYuan_all();
			BuildABuild(theSelect);
		} else {
			whyNOTtoBuild+="不足。";
			C_Client.show_littleNews(whyNOTtoBuild);
		}

	}

	//修改了状态，别报错 conflicting 外部调用方法
	public static void toBuild(int x){
		BuildABuild (x);
	}
	//真正内部方法
	private static void BuildABuild(int x){
		C_Date.Buildings [x] += 1;
		show_building_num (x);
		// Raises the gold price by 2.5% (truncated) plus 25 times the square of the new count.
		// With a price of 1000 and a new count of 4: 1000 + 25 + 400 = 1425. Results at or above
		// 9000000000000000000, or wrapped past long.MaxValue, are clamped to that value.
		if (C_Date.Buildings_price_gold[x] + (long)(C_Date.Buildings_price_gold[x]*0.025) + C_Date.Buildings[x]*C_Date.Buildings[x]*25 < 9000000000000000000 && C_Date.Buildings_price_gold[x] + (long)(C_Date.Buildings_price_gold[x]*0.025) + C_Date.Buildings[x]*C_Date.Buildings[x]*25 > 0) {
			C_Date.Buildings_price_gold[x]+=((long)(C_Date.Buildings_price_gold[x]*0.025) + C_Date.Buildings[x]*C_Date.Buildings[x]*25);
		} else {
			C_Date.Buildings_price_gold[x]=9000000000000000000;
		}
		if (C_Date.Buildings_name_ziYuan [x] < 6) {
			// Raises the resource price by 1% plus the new count, truncated: 500 with a count of 4
			// gives 500 + (long)(5+4) = 509. Unlike the gold test, this one also accepts a result
			// of exactly 0.
			if(C_Date.Buildings_price_ziYuan[x]+(long)(C_Date.Buildings_price_ziYuan[x]*0.01+C_Date.Buildings[x]) < 9000000000000000000 && C_Date.Buildings_price_ziYuan[x]+(long)(C_Date.Buildings_price_ziYuan[x]*0.01+C_Date.Buildings[x]) >= 0){
				C_Date.Buildings_price_ziYuan[x]+=(long)(C_Date.Buildings_price_ziYuan[x]*0.01+C_Date.Buildings[x]);
			}else{
				C_Date.Buildings_price_ziYuan[x]=9000000000000000000;
			}
		}
	}

	public static void click_TopBtn_HaveToDo_ziYuan(){
		img_sold.gameObject.SetActive (false);
		// Rich-text colour tags highlight each production interval in seconds. The text is built
		// from ProduceCD at the time of the click, so it does not update later.
		txt_ProduceCD.text = "面包坊生产间隔：<color=#9400D3>" + C_Date.ProduceCD [0] + "</color>秒|钢铁厂生产间隔：<color=#9400D3>" + C_Date.ProduceCD [1] +
			"</color>秒\n冰霜之屋生产间隔：<color=#9400D3>" + C_Date.ProduceCD [2] + "</color>秒|烈焰之房生产间隔：<color=#9400D3>" + C_Date.ProduceCD [3] +
				"</color>秒\n魔能之居生产间隔：<color=#9400D3>" + C_Date.ProduceCD [4] + "</color>秒|圣所生产间隔：<color=#9400D3>" + C_Date.ProduceCD [5] + "</color>秒";
		img_NoSold.gameObject.SetActive(true);
		// Clears the selection so Update stops redrawing the cost panel.
		theSelect = -1;
	}
}
