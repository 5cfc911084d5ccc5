/*
 * Makes each click of the attached Button call C_ShengQi.click_aShengQi with this button's own
 * game object.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ButtonClick_ShengQi : MonoBehaviour
{

    void Start()
    {
        Button btn = base.GetComponent<Button>();
        btn.onClick.AddListener(() =>
        {
            C_ShengQi.click_aShengQi(gameObject);
        });
    }
}
