/*
 * Each click on the attached Button sends this object's parent to C_Client.click_liXianOk.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick_liXian : MonoBehaviour
{
    void Start()
    {
        Button btn = base.GetComponent<Button>();
        btn.onClick.AddListener(() =>
        {
            C_Client.click_liXianOk(gameObject.transform.parent.gameObject);
        });
    }
}
