/*
 * Make builds the world the UI code runs in and must run before anything else. It creates the
 * MainUI root and registers a blank prefab under each resource path. It uses reflection to wire
 * the weekly reward box's private row templates, and fills GPSDK with a signed-in guest, a second
 * user and linked accounts. TopUser and NewUser give two versus results to open the box with.
 * Press, PressBack and Click drive the UI by sending messages, and Print turns the active tree
 * under MainUI into indented text.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Gong.Platform;
using UnityEngine;

// What Unity's scene and prefabs hold for Program: the UI root, a blank prefab for each path the code loads,
// the signed-in user and the device's accounts, and the week's versus results.
public static class Scene
{
    /// <summary>
    /// Press walks this path one name at a time from the MainUI root. Each segment must match a
    /// child's name exactly, or Find yields null and Press throws.
    /// </summary>
    public const string RewardItemPath = "VersusWeeklyRewardBoxUI/uiRewardSimpleInfo/uiGrid/RewardSimpleInfoListItem_Reward_1/goItemRoot/ItemUnit64R";

    private static MainUI mainUI;

    public static void Make()
    {
        mainUI = new GameObject("MainUI").AddComponent<MainUI>();
        Prefab<AccountInfoPopup>("BoxUI/AccountInfoPopup");
        Prefab<MessageLogoBoxUI>("BoxUI/MessageLogoBoxUI");
        Prefab<WaitingUI>("UI/WaitingUI");
        Prefab<ItemToolTip>("UI/ItemToolTip");
        Prefab<EffectVersusGrade>("Versus/EffectVersusGrade");
        Prefab<Unit.ItemUnitUI>(AppResc.uiItemUnit64R);
        Prefab<Unit.ItemUnitUI>(AppResc.uiItemUnit42R);

        VersusWeeklyRewardBoxUI box = Prefab<VersusWeeklyRewardBoxUI>("Versus/VersusWeeklyRewardBoxUI");
        VersusWeeklyRewardListItem listItem = new GameObject("VersusWeeklyRewardListItem").AddComponent<VersusWeeklyRewardListItem>();
        // Each of the three slots gets a root parented under the list item's go_RewardGroup, which
        // AddComponent has already filled, so items instantiated into a slot land inside that
        // group.
        Unit.ItemUnitUX[] rewardItems = new Unit.ItemUnitUX[3];
        for (int i = 0; i < rewardItems.Length; ++i)
        {
            rewardItems[i] = new Unit.ItemUnitUX { goItemRoot = new GameObject("RewardItem" + i) };
            rewardItems[i].goItemRoot.transform.SetParent(((GameObject)Get(listItem, "go_RewardGroup")).transform);
        }
        Set(listItem, "uiRewardItems", rewardItems);
        Set(Get(box, "uiRewardListGroup"), "prefab_ListItem", listItem);
        Set(Get(box, "uiRewardSimpleInfo"), "prefab_ListItem", new GameObject("RewardSimpleInfoListItem").AddComponent<RewardSimpleInfoListItem>());

        // The second user has the same uid as the accounts entry keyed 1, and the guest's
        // googlePlayID matches the uid of the entry keyed 1001.
        GPUser guest = new GPUser { provider = "1", uid = "guest-100231", platformUID = "100231", googlePlayID = "gplay-5521" };
        GPSDK.users = new List<GPUser> { guest, new GPUser { provider = "5", uid = "gplus-3317", platformUID = "100877", googlePlusID = "gplus-3317", googlePlusEmail = "kim@gmail.com" } };
        GPSDK.accounts = new Dictionary<int, GPUser>
        {
            [0] = new GPUser { provider = "3", uid = "fb-9012", email = "lee@facebook.com" },
            [1] = new GPUser { provider = "5", uid = "gplus-3317", email = "kim@gmail.com" },
            [1001] = new GPUser { provider = "4", uid = "gplay-5521" },
        };
        GPSDK.user = guest;
    }

    public static VersusInfo TopUser()
    {
        VersusInfo vsInfo = new VersusInfo();
        // uID 3001 appears twice, so GetTotalRewardItem merges it into one item with count 3.
        vsInfo.resultInfo = new VersusResultInfo { rank_Point = 1, rankPoint = 3500, playCount = 30, rank_Successive = 5, rank_StrikeOut = 12 };
        vsInfo.rewardInfo.rewardItems.AddRange(new[] { new ItemUnit(1, 10000), new ItemUnit(3001, 2), new ItemUnit(3003, 1), new ItemUnit(3001, 1) });
        return vsInfo;
    }

    public static VersusInfo NewUser()
    {
        VersusInfo vsInfo = new VersusInfo();
        vsInfo.resultInfo.playCount = 2;
        return vsInfo;
    }

    public static void Press(string path, string methodName, object value = null)
    {
        mainUI.transform.Find(path).gameObject.SendMessage(methodName, value);
    }

    public static void PressBack()
    {
        // The key is set only for this one Update, so MainUI's GetKeyDown check sees Escape once
        // and later Updates see nothing.
        Input.pressedKey = KeyCode.Escape;
        mainUI.gameObject.SendMessage("Update");
        Input.pressedKey = KeyCode.None;
    }

    public static void Click(GameObject panel, Vector2? point)
    {
        // Every GUI.Button drawn in this OnGUI whose rect holds the point returns true; a null
        // point presses none.
        GUI.click = point;
        panel.SendMessage("OnGUI");
        GUI.click = null;
    }

    public static string Print()
    {
        StringBuilder screen = new StringBuilder();
        Print(mainUI.transform, 0, screen);
        return screen.ToString();
    }

    /// <summary>
    /// Walks depth-first and leaves out an inactive object together with its whole subtree. Each
    /// line is indented two spaces per level, so a child named Title with label text Hi at depth 1
    /// prints as two spaces, Title, then "Hi".
    /// </summary>
    private static void Print(Transform parent, int depth, StringBuilder screen)
    {
        for (int i = 0; i < parent.childCount; ++i)
        {
            GameObject go = parent.GetChild(i).gameObject;
            if (go.activeSelf)
            {
                UILabel label = go.GetComponent<UILabel>();
                UISprite sprite = go.GetComponent<UISprite>();
                screen.Append(new string(' ', 2 * depth) + go.name + (label ? " \"" + label.text + "\"" : "") + (sprite ? " <" + sprite.spriteName + ">" : "") + "\n");
                Print(go.transform, depth + 1, screen);
            }
        }
    }

    private static T Prefab<T>(string path) where T : Component
    {
        // The object takes the last path segment as its name, so BoxUI/AccountInfoPopup gives
        // AccountInfoPopup; a path with no slash is used whole, since LastIndexOf gives -1.
        T component = new GameObject(path.Substring(path.LastIndexOf('/') + 1)).AddComponent<T>();
        Resources.Register(path, component.gameObject);
        return component;
    }

    /// <summary>
    /// Reads private instance fields only; a misspelt name makes GetField return null and the call
    /// throw, and Set behaves the same.
    /// </summary>
    private static object Get(object target, string fieldName)
    {
        return target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    private static void Set(object target, string fieldName, object value)
    {
        target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
