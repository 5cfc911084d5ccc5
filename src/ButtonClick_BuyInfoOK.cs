/*
 * On each click of the attached Button, hands this object's parent to
 * C_Client.click_closeParentGB.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick_BuyInfoOK : MonoBehaviour
{
    void Start()
    {
        Button btn = base.GetComponent<Button>();
        btn.onClick.AddListener(() =>
        {
            C_Client.click_closeParentGB(gameObject.transform.parent.gameObject);
        });
    }
}
