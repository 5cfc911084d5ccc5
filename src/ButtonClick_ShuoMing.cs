/*
 * Each click of the attached Button passes this object's parent game object to
 * C_Client.click_shuoMingOk.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick_ShuoMing : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        Button btn = base.GetComponent<Button>();
        btn.onClick.AddListener(() =>
        {
            C_Client.click_shuoMingOk(gameObject.transform.parent.gameObject);
        });
    }
}
