/*
 * Wires the attached Button so each click passes this game object to C_pan_Soldier.click_soldier.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick : MonoBehaviour
{
    void Start()
    {
        Button btn = base.GetComponent<Button>();
        btn.onClick.AddListener(() =>
        {
            C_pan_Soldier.click_soldier(gameObject);
        });
    }
}
