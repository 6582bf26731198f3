/*
 * Builds a scene of three root objects: the managers, an adventure message window whose inner part
 * is hidden, and the save/load UI tree. It then lets the console host drive that scene. Build must
 * run first, because Pointer, Frame and the properties find the screen by searching the scene.
 * Child names given here are the ones other classes look up with transform.Find.
 */
using System.Collections.Generic;
using CaltaDex.Component;
using CaltaDex.System;
using CaltaDex.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// エンジンが読み込む場面: システム、アドベンチャーのメッセージウィンドウ、セーブ・ロード画面.
/// </summary>
public static class SaveLoadScene
{
    /// <summary>
    /// The roots of the last Build; destroying them first keeps an older screen from being the one
    /// that scene searches find.
    /// </summary>
    private static readonly List<GameObject> roots = new List<GameObject>();

    public static SaveLoadController Build(SceneManager.TabType type)
    {
        roots.ForEach(Object.Destroy);
        roots.Clear();
        roots.Add(Node(null, "GameManager"));
        // Adding the components in this order runs each Awake at once, so GameManager reads
        // uigis.tsv and AudioManager creates its AudioSource before any UI exists.
        roots[0].AddComponent<GameManager>();
        roots[0].AddComponent<SceneManager>().SetSceneType(type);
        roots[0].AddComponent<AudioManager>();
        roots.Add(Node(null, "AdventureSceneController"));
        // Only the inner UIObject is hidden; MessageWindowShown reports this object's own active
        // flag.
        Node(Node(roots[1], "MessageWindowObject"), "UIObject").SetActive(false);
        roots.Add(Node(null, "SaveLoad"));
        StatusManager.isCanNotClick = true;

        GameObject common = Node(roots[2], "CommonSystem");
        // SystemCommonUI.Initialize finds BackButton and HelpWindow by name, and
        // HelpWindowController finds Text, so these names have to match.
        GameObject systemCommonUI = UIManager.Create<SystemCommonUI>(common, "SystemCommonUI").gameObject;
        UIManager.Create<ButtonController>(systemCommonUI, "BackButton");
        UIManager.Create<TextController>(UIManager.Create<HelpWindowController>(systemCommonUI, "HelpWindow").gameObject, "Text");
        // DBUtility reads these toggles in child order, so SaveTab gets keys[0] and LoadTab
        // keys[1].
        GameObject pageTab = UIManager.Create<RadioButtonController>(common, "PageTab").gameObject;
        UIManager.Create<ToggleButtonController>(pageTab, "SaveTab");
        UIManager.Create<ToggleButtonController>(pageTab, "LoadTab");
        UIManager.Create<RadioButtonController>(common, "PageViewSave");
        UIManager.Create<RadioButtonController>(common, "PageViewLoad");
        foreach (string kind in new[] { "save", "load" })
        {
            GameObject images = Node(common, kind == "save" ? "SaveImage" : "LoadImage");
            UIManager.Create<ImageController>(images, "sl_bg_" + kind + "_image1");
            UIManager.Create<ImageController>(images, "sl_bg_" + kind + "_image2");
        }
        foreach (string name in new[] { "PageTabSaveName", "PageTabLoadName", "BackGround" })
        {
            UIManager.Create<ImageController>(common, name);
        }
        // Both controllers get the same layout, and SaveLoadBase.Initialize counts slots per
        // controller. Save and load panels therefore both run from 1 to 8 and map to the same save
        // files.
        AddPages(UIManager.Create<SaveController>(roots[2], "SaveController").gameObject);
        AddPages(UIManager.Create<LoadController>(roots[2], "LoadController").gameObject);
        // Added last, once the tree is complete, and returned for the caller to initialize.
        return roots[2].AddComponent<SaveLoadController>();
    }

    /// <summary>
    /// 3 ページとクイックページ、各 2 パネル.
    /// </summary>
    private static void AddPages(GameObject controller)
    {
        // Page order sets view order: Page1 is index 0 and QuickPage index 3, whose two panels get
        // slots 7 and 8.
        foreach (string page in new[] { "Page1", "Page2", "Page3", "QuickPage" })
        {
            GameObject view = UIManager.Create<FilePanelViewController>(controller, page).gameObject;
            for (int i = 1; i <= 2; i++)
            {
                // SaveLoadBase.UpdateNewIcon looks for NewIcon under each panel's ForePanel; it
                // starts hidden here.
                GameObject fore = Node(UIManager.Create<FilePanelController>(view, "FilePanel" + i).gameObject, "ForePanel");
                UIManager.Create<RepeatButtonController>(fore, "DeleteIcon");
                UIManager.Create<RepeatButtonController>(fore, "DataChangeIcon");
                UIManager.Create<ToggleButtonController>(fore, "DataLockIcon");
                Node(fore, "NewIcon").SetActive(false);
            }
        }
    }

    private static GameObject Node(GameObject parent, string name)
    {
        GameObject gameObject = new GameObject(name);
        // With no parent the object stays a scene root.
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        return gameObject;
    }

    /// <summary>
    /// 画面の root からのパスの、表示中の物にポインタ操作 (enter, exit, click) をする.
    /// </summary>
    public static bool Pointer(string action, string path)
    {
        // The path is relative to the SaveLoadController's object, for example
        // "CommonSystem/SystemCommonUI/BackButton".
        Transform target = Object.FindObjectOfType<SaveLoadController>().transform.Find(path);
        // The result is false when the target is missing or hidden anywhere up its chain. An
        // unknown action or a target without a handler still gives true.
        if (target == null || !target.gameObject.activeInHierarchy)
        {
            return false;
        }
        PointerEventData eventData = new PointerEventData();
        switch (action)
        {
            case "enter":
                target.GetComponent<IPointerEnterHandler>()?.OnPointerEnter(eventData);
                break;
            case "exit":
                target.GetComponent<IPointerExitHandler>()?.OnPointerExit(eventData);
                break;
            case "click":
                // Up is sent before click; ButtonController handles only up, so its onUp listeners
                // fire here.
                target.GetComponent<IPointerUpHandler>()?.OnPointerUp(eventData);
                target.GetComponent<IPointerClickHandler>()?.OnPointerClick(eventData);
                break;
        }
        return true;
    }

    public static void Frame(SaveLoadController screen)
    {
        // UpdateScene runs before the Update pass, and a button pressed by "right" stays down
        // through both until RunFrame releases it.
        screen.UpdateScene();
        MonoBehaviour.RunFrame();
    }

    /// <summary>
    /// Reads the Text component that TextController writes into.
    /// </summary>
    public static string HelpText => Object.FindObjectOfType<SaveLoadController>().transform.Find("CommonSystem/SystemCommonUI/HelpWindow/Text").GetComponent<Text>().text;

    public static AudioSource SystemSound => Object.FindObjectOfType<AudioManager>().GetComponent<AudioSource>();

    public static bool MessageWindowShown => GameObject.Find("AdventureSceneController").transform.Find("MessageWindowObject/UIObject").gameObject.activeSelf;
}
