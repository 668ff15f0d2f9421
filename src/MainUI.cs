/*
 * Keeps one instance of each UI kind and component type, created on first request under this
 * object's transform, and orders them so the Escape key closes the front-most active one. Awake
 * must set the static instance before ActiveUI or InactiveUI is called. Popups join the end of the
 * order list and full screens its start.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainUI : MonoBehaviour
{
    private static MainUI inst;

    private Dictionary<string, UIBase> uis = new Dictionary<string, UIBase>();
    private List<UIBase> uiOrder = new List<UIBase>();

    private void Awake()
    {
        inst = this;
    }

    private void Update()
    {
        if (false == Input.GetKeyDown(KeyCode.Escape))
        {
            return;
        }

        // FindLast takes the active UI nearest the end, the latest popup; a UI whose OnBackKey
        // returns false stays open.
        UIBase frontUI = uiOrder.FindLast(ui => ui.gameObject.activeSelf);
        if (null != frontUI && frontUI.OnBackKey())
        {
            frontUI.SetActive(false);
        }
    }

    public static T ActiveUI<T>(UI uiType, UIResc resc, bool isPopup, bool isActive = true) where T : UIBase
    {
        UIBase ui;
        // The key joins the UI value and the component type name, so one UI value with two
        // component types gives two instances.
        if (false == inst.uis.TryGetValue(uiType + typeof(T).Name, out ui))
        {
            ui = Instantiate(UIManager.LoadOBJ(resc), inst.transform).GetComponent<T>();
            inst.uis.Add(uiType + typeof(T).Name, ui);
            ui.SetActive(false);
            ui.Init();
        }

        // Removing first keeps a reopened UI in the order list only once.
        inst.uiOrder.Remove(ui);
        if (isPopup)
        {
            inst.uiOrder.Add(ui);
        }
        else
        {
            inst.uiOrder.Insert(0, ui);
        }

        if (isActive)
        {
            ui.SetActive(true);
        }
        return (T)ui;
    }

    public static T InactiveUI<T>(UI uiType) where T : UIBase
    {
        UIBase ui;
        if (false == inst.uis.TryGetValue(uiType + typeof(T).Name, out ui))
        {
            return null;
        }

        ui.SetActive(false);
        return (T)ui;
    }
}
