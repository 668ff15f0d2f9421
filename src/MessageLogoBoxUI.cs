/*
 * Two-button message box shown as a popup through MainUI: Open reuses or creates the one instance,
 * stores the callback and fills the four labels, and Ok, Cancel or the back key hides the box
 * before reporting the choice.
 */
using System;
using UnityEngine;

public class MessageLogoBoxUI : UIBase
{
    [SerializeField] private UILabel label_Title;
    [SerializeField] private UILabel label_Message;
    [SerializeField] private UILabel label_Ok;
    [SerializeField] private UILabel label_Cancel;

    private Action<MsgID> callback;

    /// <summary>
    /// Back key counts as Cancel; returning true makes MainUI hide the already hidden box again.
    /// </summary>
    public override bool OnBackKey()
    {
        OnCancel();
        return true;
    }

    public void OnOk()
    {
        SetActive(false);
        callback(MsgID.Ok);
    }

    public void OnCancel()
    {
        SetActive(false);
        callback(MsgID.Cancel);
    }

    public static MessageLogoBoxUI Open(Action<MsgID> callback, MsgButton button, string title, string message, string okText, string cancelText)
    {
        MessageLogoBoxUI messageLogoBoxUI = MainUI.ActiveUI<MessageLogoBoxUI>(UI.MessageLogoBox, new UIResc("BoxUI/MessageLogoBoxUI"), true);
        // Each Open replaces the callback, so only the latest caller hears the choice.
        messageLogoBoxUI.callback = callback;
        UIUtil.SetLabel(messageLogoBoxUI.label_Title, title);
        UIUtil.SetLabel(messageLogoBoxUI.label_Message, message);
        UIUtil.SetLabel(messageLogoBoxUI.label_Ok, okText);
        UIUtil.SetLabel(messageLogoBoxUI.label_Cancel, cancelText);
        return messageLogoBoxUI;
    }
}
