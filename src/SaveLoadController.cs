/*
 * Runs a combined save/load screen. Initialize finds its child UI under "CommonSystem", hooks up
 * help text and sounds, builds the page buttons, and shows the save side or the load side
 * depending on the scene type from SceneManager. The two SaveLoadBase controllers sit at index 0
 * (SaveController) and index 1 (LoadController). pageView keeps one page-button row per side at
 * the same indices, so pageType cast to int picks both the active controller and its row.
 * PageTab_ValueChange, PageView_Change, PanelSelect and PanelExit all read fields that only
 * Initialize fills, so Initialize has to run first.
 */
using System.Collections.Generic;
using CaltaDex.AdvSystem;
using CaltaDex.Component;
using CaltaDex.Debug;
using CaltaDex.System;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CaltaDex.UI
{
    /// <summary>
    /// セーブ・ロード画面コントローラ.
    /// </summary>
    public class SaveLoadController : UIBaseObjectController
    {
        /// <summary>
        /// The member order is meaningful: Save is 0 and Load is 1, which are the indices of
        /// saveloadController, pageView and the page tab toggles, so (int)pageType is used directly
        /// as an index into each of them.
        /// </summary>
        public enum PageType
        {
            Save,
            Load,
        }
        /// <summary>
        /// The side currently shown. Initialize sets it from the scene type, and after that only
        /// PageTab_ValueChange changes it.
        /// </summary>
        private PageType pageType;
        /// <summary>
        /// Each Init_PageButton call overwrites this, so once Initialize finishes it holds the page
        /// count of the load controller (index 1), the last side to be built.
        /// </summary>
        public int PageMax;
        /// <summary>
        /// Initialize replaces this list with [SaveController, LoadController], and that order
        /// fixes which index means which side.
        /// </summary>
        private List<SaveLoadBase> saveloadController = new List<SaveLoadBase>();
        private Transform commonSystem;
        private RadioButtonController pageTab;
        /// <summary>
        /// Per-side page button rows, indexed by PageType. Only Initialize creates this list,
        /// through Init_PageButton.
        /// </summary>
        private List<RadioButtonController> pageView;
        private Transform saveImage;
        private Transform loadImage;
        private ImageController saveTab;
        private ImageController loadTab;

        private SystemCommonUI systemCommonUI;
        /// <summary>
        /// Directory prefix passed to SystemCommonUI.Initialize and to every
        /// DBUtility.UISetupFromDB call on this screen.
        /// </summary>
        private const string LastDirectryName = "file/";

        /// <summary>
        /// Sets StatusManager.isNotAdvSceneBack back to false and isShowMessageWindow back to true
        /// however the screen closes, then drops references. pageView is only created in
        /// Initialize, so this teardown relies on Initialize having run.
        /// </summary>
        protected override void OnDestroy()
        {
            StatusManager.isNotAdvSceneBack = false;
            StatusManager.isShowMessageWindow = true;
            this.pageTab = null;
            this.pageView.Clear();
            this.pageView = null;
            this.saveloadController.Clear();
            this.saveloadController = null;
            this.systemCommonUI = null;
            this.commonSystem = null;
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Initialize()
        {
            commonSystem = this.transform.Find("CommonSystem").transform;
            systemCommonUI = commonSystem.Find("SystemCommonUI").GetComponent<SystemCommonUI>();
            // Shared UI is set up with this screen's directory and the "sl" argument before
            // anything below touches HelpWindow or BackButton.
            systemCommonUI.Initialize(LastDirectryName, "sl");

            // The back-button hook is added only outside game display. While user actions are
            // allowed it turns the adventure scene's MessageWindowObject/UIObject back on and
            // marks the message window shown. It does nothing if no AdventureSceneController
            // object exists.
            if (!StatusManager.isGameDisplay)
            {
                systemCommonUI.BackButton.onUp.AddListener(
                    () =>
                    {
                        if (!StatusManager.isNotUserAction)
                        {
                            GameObject adventureScene = GameObject.Find("AdventureSceneController");
                            if (adventureScene == null)
                            {
                                return;
                            }
                            Transform uiObject = adventureScene.transform.Find("MessageWindowObject").Find("UIObject");
                            uiObject.gameObject.SetActive(true);
                            StatusManager.isShowMessageWindow = true;
                        }
                    });
            }

            // Initialize assumes the scene type is Save or Load. Otherwise tabIndex stays -1 and
            // the saveloadController[tabIndex] lookup below throws.
            int tabIndex = -1;
            if (SingletonMonoBehaviour<SceneManager>.Instance.GetSceneType() == SceneManager.TabType.Save)
            {
                tabIndex = 0;
                this.pageType = PageType.Save;
            }
            else if (SingletonMonoBehaviour<SceneManager>.Instance.GetSceneType() == SceneManager.TabType.Load)
            {
                tabIndex = 1;
                this.pageType = PageType.Load;
            }

            // The Add order fixes index 0 as save and 1 as load. Both controllers are initialized
            // here, before Init_FilePanel reads their file panel lists.
            saveloadController = new List<SaveLoadBase>();
            saveloadController.Add(GetComponentInChildren<SaveController>());
            saveloadController.Add(GetComponentInChildren<LoadController>());
            foreach (var controller in saveloadController)
            {
                controller.Initialize();
            }
            
            // The two tab toggles take their setup from the DB keys in the same order (save,
            // load). Value changes go to PageTab_ValueChange.
            pageTab = commonSystem.Find("PageTab").GetComponent<RadioButtonController>();
            DBUtility.GetInstance().UISetupFromDB(pageTab, LastDirectryName, new string[] { "sl_btn_save", "sl_btn_load" });
            pageTab.SetAddListener(PageTab_ValueChange);
            // Hovering the save tab shows its help text only while that tab is not the selected
            // one. The load tab hook below behaves the same way.
            pageTab.ToggleButtonList[0].onEnter.AddListener(
                () =>
                {
                    if (pageTab.ToggleButtonList[0].ToggleComponent.isOn)
                    {
                        return;
                    }
                    
                    DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
                    UiDataSourse saveTabUigis = dataBaseHolder.GetUigis("sl_btn_save");
                    systemCommonUI.HelpWindow.helpWindowText.SetText(saveTabUigis.uigishelptext);
                });
            pageTab.ToggleButtonList[1].onEnter.AddListener(
                () =>
                {
                    if (pageTab.ToggleButtonList[1].ToggleComponent.isOn)
                    {
                        return;
                    }
                    
                    DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
                    UiDataSourse loadTabUigis = dataBaseHolder.GetUigis("sl_btn_load");
                    systemCommonUI.HelpWindow.helpWindowText.SetText(loadTabUigis.uigishelptext);
                });
            // Leaving either tab always clears the help text, whatever the tab's state.
            pageTab.ToggleButtonList[0].onExit.AddListener(
                () =>
                {
                    systemCommonUI.HelpWindow.helpWindowText.SetText(string.Empty);
                });
            pageTab.ToggleButtonList[1].onExit.AddListener(
                () =>
                {
                    systemCommonUI.HelpWindow.helpWindowText.SetText(string.Empty);
                });
            // When the screen is opened from the title, the save tab toggle is made
            // non-interactive. The flag is then reset so this applies to this one opening only.
            if (StatusManager.isSceneFromTitle)
            {
                pageTab.GetToggleButton(0).SetInteractive(false);
                StatusManager.isSceneFromTitle = false;
            }
            
            // Panels on both sides are wired even though only one side is shown, because switching
            // tabs later shows the other side without running Initialize again.
            Init_FilePanel(0);
            Init_FilePanel(1);
            // Only the side chosen by the scene type refreshes its new icon here.
            saveloadController[tabIndex].UpdateNewIcon();

            // Init_PageButton has to run before Init_PageView, because Init_PageView reads
            // pageView[index]. Calling index 0 and then 1 makes Insert(index) land each row at its
            // own index.
            pageView = new List<RadioButtonController>();
            Init_PageButton(0);
            Init_PageButton(1);
            Init_PageView(0);
            Init_PageView(1);

            saveImage = commonSystem.Find("SaveImage");
            loadImage = commonSystem.Find("LoadImage");
            // The number of ImageController components found sets how many numbered keys are
            // loaded. For example, 3 found means names sl_bg_save_image1 to sl_bg_save_image3 are
            // each looked up with Find, so a child of each name must exist.
            int saveImageNum = saveImage.GetComponentsInChildren<ImageController>().Length;
            for (int i = 0; i < saveImageNum; i++)
            {
                string imageName = "sl_bg_save_image" + (i + 1);
                ImageController imageController = saveImage.Find(imageName).GetComponent<ImageController>();
                DBUtility.GetInstance().UISetupFromDB(imageController, LastDirectryName, imageName);
            }
            int loadImageNum = loadImage.GetComponentsInChildren<ImageController>().Length;
            for (int i = 0; i < loadImageNum; i++)
            {
                string imageName = "sl_bg_load_image" + (i + 1);
                ImageController imageController = loadImage.Find(imageName).GetComponent<ImageController>();
                DBUtility.GetInstance().UISetupFromDB(imageController, LastDirectryName, imageName);
            }
            saveTab = commonSystem.Find("PageTabSaveName").GetComponent<ImageController>();
            DBUtility.GetInstance().UISetupFromDB(saveTab, LastDirectryName, "tab_bg_save");
            loadTab = commonSystem.Find("PageTabLoadName").GetComponent<ImageController>();
            DBUtility.GetInstance().UISetupFromDB(loadTab, LastDirectryName, "tab_bg_load");

            ImageController backImageController = commonSystem.Find("BackGround").GetComponent<ImageController>();
            // The page tab listener is already registered at this point, so setting a toggle on
            // can reach PageTab_ValueChange. That handler returns early because pageType has just
            // been set to the same side. The controller object of the other side is deactivated.
            switch (SingletonMonoBehaviour<SceneManager>.Instance.GetSceneType())
            {
                case SceneManager.TabType.Save:
                    DBUtility.GetInstance().UISetupFromDB(backImageController, LastDirectryName, "sl_main_bg_save");
                    saveloadController[1].gameObject.SetActive(false);
                    this.pageType = PageType.Save;
                    pageTab.GetToggleButton(0).ToggleComponent.isOn = true;
                    commonSystem.Find("PageViewSave").gameObject.SetActive(true);
                    commonSystem.Find("PageViewLoad").gameObject.SetActive(false);
                    saveTab.SetActive(true);
                    loadTab.SetActive(false);
                    loadImage.gameObject.SetActive(false);
                    break;
                case SceneManager.TabType.Load:
                    DBUtility.GetInstance().UISetupFromDB(backImageController, LastDirectryName, "sl_main_bg_load");
                    saveloadController[0].gameObject.SetActive(false);
                    this.pageType = PageType.Load;
                    pageTab.GetToggleButton(1).ToggleComponent.isOn = true;
                    commonSystem.Find("PageViewSave").gameObject.SetActive(false);
                    commonSystem.Find("PageViewLoad").gameObject.SetActive(true);
                    saveTab.SetActive(false);
                    loadTab.SetActive(true);
                    saveImage.gameObject.SetActive(false);
                    break;
            }
            // Last step of setup: clicks are enabled again and all sound effects are paused.
            StatusManager.isCanNotClick = false;
            SingletonMonoBehaviour<AudioManager>.Instance.PauseAllSE();
        }

        /// <summary>
        /// セーブファイルパネル初期化.
        /// </summary>
        /// <param name="index"></param>
        private void Init_FilePanel(int index)
        {
            // Goes through every panel view of the controller and every panel in each view.
            // Hovering a panel calls PanelSelect, and leaving it calls PanelExit. Each panel's
            // ForePanel must have DeleteIcon, DataChangeIcon and DataLockIcon children, and each
            // icon gets its hover help text from the DB.
            for (int j = 0; j < saveloadController[index].GetFilePanelViewList().Count; j++)
            {
                for (int i = 0; i < saveloadController[index].GetFilePanelViewList()[j].FilePanelList.Count; i++)
                {
                    saveloadController[index].GetFilePanelViewList()[j].FilePanelList[i].onPanelCursor.AddListener(PanelSelect);
                    saveloadController[index].GetFilePanelViewList()[j].FilePanelList[i].onPanelExit.AddListener(PanelExit);
                    RepeatButtonController deleteButton = saveloadController[index].GetFilePanelViewList()[j].FilePanelList[i].transform.Find("ForePanel").Find("DeleteIcon").GetComponent<RepeatButtonController>();
                    string deleteText = GameManager.Instance.AdvSystemCore.DatabaseHolder.GetUigis("sl_btn_trush").uigishelptext;
                    systemCommonUI.HelpWindow.SetEnterShowText(deleteText, deleteButton);

                    RepeatButtonController dataChangeButton = saveloadController[index].GetFilePanelViewList()[j].FilePanelList[i].transform.Find("ForePanel").Find("DataChangeIcon").GetComponent<RepeatButtonController>();
                    string dataChangeText = GameManager.Instance.AdvSystemCore.DatabaseHolder.GetUigis("sl_btn_move").uigishelptext;
                    systemCommonUI.HelpWindow.SetEnterShowText(dataChangeText, dataChangeButton);

                    ToggleButtonController dataLockButton = saveloadController[index].GetFilePanelViewList()[j].FilePanelList[i].transform.Find("ForePanel").Find("DataLockIcon").GetComponent<ToggleButtonController>();
                    string dataLockText = GameManager.Instance.AdvSystemCore.DatabaseHolder.GetUigis("sl_btn_lock").uigishelptext;
                    systemCommonUI.HelpWindow.SetEnterShowText(dataLockText, dataLockButton);
                }
            }
        }

        /// <summary>
        /// ページボタン初期化.
        /// </summary>
        /// <param name="index"></param>
        private void Init_PageButton(int index)
        {
            // Index 0 picks the "PageViewSave" object and index 1 picks "PageViewLoad".
            string typeName = string.Empty;
            if (index == 0)
            {
                typeName = "Save";
            }
            else if(index == 1)
            {
                typeName = "Load";
            }

            RadioButtonController pageView = commonSystem.Find("PageView" + typeName).GetComponent<RadioButtonController>();

            // The last button of the row is always the quick panel. For example, PageNum 5 creates
            // Panel1 to Panel4 with keys sl_btn_pageno1 to sl_btn_pageno4, then QuickPanel with
            // sl_btn_quick. The keys are added in the same order the toggles are created.
            this.PageMax = saveloadController[index].PageNum;
            // ページボタン
            List<string> buttonList = new List<string>();
            for (int i = 0; i < this.PageMax; i++)
            {
                ToggleButtonController button;
                // buttonIndex is declared inside the loop, so each onEnter lambda captures its own
                // copy. A C# for-loop variable such as i is a single variable that every closure
                // would share.
                int buttonIndex = i + 1;
                if (buttonIndex == this.PageMax)
                {
                    button = UIManager.Create<ToggleButtonController>(pageView.gameObject, "QuickPanel");
                    buttonList.Add("sl_btn_quick");
                    button.onEnter.AddListener(
                        () =>
                        {
                            ButtonSelect("sl_btn_quick");
                        });
                }
                else
                {
                    button = UIManager.Create<ToggleButtonController>(pageView.gameObject, "Panel" + buttonIndex);
                    button.onEnter.AddListener(
                        () =>
                        {
                            ButtonSelect("sl_btn_pageno" + buttonIndex);
                        });
                    buttonList.Add("sl_btn_pageno" + buttonIndex);
                }

            }
            // buttonList matches the creation order, so each toggle is set up from its own key.
            DBUtility.GetInstance().UISetupFromDB(pageView, LastDirectryName, buttonList.ToArray());
            pageView.SetAddListener(PageView_Change);
            this.pageView.Insert(index, pageView);
        }

        /// <summary>
        /// ページ初期化.
        /// </summary>
        /// <param name="index"></param>
        private void Init_PageView(int index)
        {
            // The page row of this side starts on the controller's own current page.
            int currentPage = saveloadController[index].GetCurrentPage();
            // Whatever toggle is active is switched off before the controller's current page is
            // switched on. currentPage must be a valid index into the toggle list.
            this.pageView[index].GetActiveToggleComponent().SetIsOn(false);
            this.pageView[index].ToggleButtonList[currentPage].SetIsOn(true);
        }

        /// <summary>
        /// When neither isGameDisplay nor isNotUserAction is set, a right mouse button press turns
        /// the adventure scene's message window UIObject back on. It returns quietly if no
        /// AdventureSceneController exists. Unlike the back-button hook, it leaves
        /// isShowMessageWindow as it is.
        /// </summary>
        public void UpdateScene()
        {
            if (!StatusManager.isGameDisplay)
            {
                if (!StatusManager.isNotUserAction)
                {
                    if (Input.GetMouseButtonDown(1))
                    {
                        if (!StatusManager.isGameDisplay)
                        {
                            GameObject adventureScene = GameObject.Find("AdventureSceneController");
                            if (adventureScene == null)
                            {
                                return;
                            }
                            Transform uiObject = adventureScene.transform.Find("MessageWindowObject").Find("UIObject");
                            uiObject.gameObject.SetActive(true);
                        }
                        else
                        {
                            SystemUtility.GetInstance().BackButton_Click(SceneManager.FadeType.Black);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// パネル選択.
        /// </summary>
        private void PanelSelect()
        {
            // The same hover on any file panel shows different help depending on which side is
            // active.
            if (pageType == PageType.Save)
            {
                DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
                UiDataSourse panelUigis = dataBaseHolder.GetUigis("sl_btn_saveplate");
                systemCommonUI.HelpWindow.helpWindowText.SetText(panelUigis.uigishelptext);
            }
            else if (pageType == PageType.Load)
            {
                DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
                UiDataSourse panelUigis = dataBaseHolder.GetUigis("sl_btn_loadplate");
                systemCommonUI.HelpWindow.helpWindowText.SetText(panelUigis.uigishelptext);
            }
        }

        /// <summary>
        /// パネル外れ.
        /// </summary>
        private void PanelExit()
        {
            // Clears the help text set by PanelSelect.
            systemCommonUI.HelpWindow.helpWindowText.SetText(string.Empty);
        }

        /// <summary>
        /// セーブボタン選択.
        /// </summary>
        private void ButtonSelect(string buttonUigisStr)
        {
            // Page button hover: a single DB record supplies both the help text and the cursor
            // sound file.
            DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
            UiDataSourse buttonUigis = dataBaseHolder.GetUigis(buttonUigisStr);
            systemCommonUI.HelpWindow.helpWindowText.SetText(buttonUigis.uigishelptext);
            SingletonMonoBehaviour<AudioManager>.Instance.TestSysSeSetUp(buttonUigis.uigissndcursorfilename);
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySysSE();
        }

        /// <summary>
        /// セーブボタンクリック.
        /// </summary>
        private void ButtonClick(string buttonUigisStr)
        {
            // Plays the click sound of the given record and leaves the help text unchanged.
            DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
            UiDataSourse buttonUigis = dataBaseHolder.GetUigis(buttonUigisStr);
            SingletonMonoBehaviour<AudioManager>.Instance.TestSysSeSetUp(buttonUigis.uigissndclickfileName);
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySysSE();
        }

        public void PageView_Change(bool value)
        {
            // Only a toggle turning on leads to a sound and a page change.
            if (!value)
            {
                return;
            }
            // The active toggle index is a 0-based page number. buttonIndex is that number plus
            // one, and it equals the toggle count only for the last (quick) page. For example,
            // with 5 toggles, index 4 gives 5 and the key sl_btn_quick, while index 2 gives
            // sl_btn_pageno3.
            int index = pageView[(int)pageType].GetActiveToggleIndex();
            int max = pageView[(int)pageType].ToggleButtonList.Count;
            int buttonIndex = index + 1;
            DataBaseHolder dataBaseHolder = GameManager.Instance.AdvSystemCore.DatabaseHolder;
            if (max != buttonIndex)
            {
                UiDataSourse buttonUigis = dataBaseHolder.GetUigis("sl_btn_pageno" + buttonIndex);
                // While a fade is running the method returns here, so neither the sound nor the
                // page change happens.
                if (SingletonMonoBehaviour<SceneManager>.Instance.IsFading)
                {
                    return;
                }
                SingletonMonoBehaviour<AudioManager>.Instance.TestSysSeSetUp(buttonUigis.uigissndclickfileName);
                SingletonMonoBehaviour<AudioManager>.Instance.PlaySysSE();
            }
            else
            {
                UiDataSourse buttonUigis = dataBaseHolder.GetUigis("sl_btn_quick");
                if (SingletonMonoBehaviour<SceneManager>.Instance.IsFading)
                {
                    return;
                }
                SingletonMonoBehaviour<AudioManager>.Instance.TestSysSeSetUp(buttonUigis.uigissndclickfileName);
                SingletonMonoBehaviour<AudioManager>.Instance.PlaySysSE();
            }

            // The save side changes its page on its own. The load side's ChangePage also receives
            // the save controller at index 0.
            if (pageType == PageType.Save)
            {
                saveloadController[(int)pageType].ChangePage(index);
            }
            if (pageType == PageType.Load)
            {
                saveloadController[(int)pageType].ChangePage(index, saveloadController[0]);
            }
        }

        /// <summary>
        /// セーブ・ロードのタブ切替.
        /// </summary>
        private void PageTab_ValueChange(bool value)
        {
            // Only a toggle turning on is handled. Choosing the side already shown returns at
            // once, which also covers the toggle set in Initialize.
            if (!value)
            {
                return;
            }
            int index = pageTab.GetActiveToggleIndex();
            switch (index)
            {
                case 0:
                    if (pageType == PageType.Save)
                    {
                        return;
                    }

                    pageType = PageType.Save;
                    commonSystem.Find("PageViewSave").gameObject.SetActive(true);
                    commonSystem.Find("PageViewLoad").gameObject.SetActive(false);
                    systemCommonUI.HelpWindow.SetShowText(string.Empty);

                    // The incoming save side updates its view with the load controller at index 1.
                    // All save-side page toggles are then cleared before one is chosen.
                    this.saveloadController[0].ChangeViewPage(this.saveloadController[1]);
                    foreach (ToggleButtonController button in pageView[0].ToggleButtonList)
                    {
                        button.SetIsOn(false);
                    }
                    saveTab.SetActive(true);
                    loadTab.SetActive(false);

                    //セーブ、ロード画像変更
                    saveImage.gameObject.SetActive(true);
                    loadImage.gameObject.SetActive(false);

                    // The save row turns on the toggle at the load controller's current page, so
                    // the new side shows the same page number the other side was on. That page
                    // number must be a valid toggle index.
                    this.pageView[0].ToggleButtonList[this.saveloadController[1].GetCurrentPage()].SetIsOn(true);
                    break;
                case 1:
                    if (pageType == PageType.Load)
                    {
                        return;
                    }

                    pageType = PageType.Load;
                    commonSystem.Find("PageViewSave").gameObject.SetActive(false);
                    commonSystem.Find("PageViewLoad").gameObject.SetActive(true);
                    systemCommonUI.HelpWindow.SetShowText(string.Empty);

                    // Mirrors the save case: the load side updates its view with the save
                    // controller, then clears its toggles.
                    this.saveloadController[1].ChangeViewPage(this.saveloadController[0]);
                    foreach (ToggleButtonController button in pageView[1].ToggleButtonList)
                    {
                        button.SetIsOn(false);
                    }
                    saveTab.SetActive(false);
                    loadTab.SetActive(true);

                    //セーブ、ロード画像変更
                    saveImage.gameObject.SetActive(false);
                    loadImage.gameObject.SetActive(true);

                    // The load row turns on the toggle at the save controller's current page.
                    this.pageView[1].ToggleButtonList[this.saveloadController[0].GetCurrentPage()].SetIsOn(true);
                    break;
            }
        }
    }    

    /// <summary>
    /// Holds a menu button together with its index, permit value, display text, label and help
    /// text.
    /// </summary>
    public class ExtensionButton
    {
        public int menuIndex;
        public int selectPermit;
        public string showText;
        public string selectLabel;
        public string helpText;
        public ButtonController button;

        public ExtensionButton(int menuIndex, int selectPermit, string showText, string selectLabel, string helpText, ButtonController buttonController)
        {
            this.menuIndex = menuIndex;
            this.selectPermit = selectPermit;
            this.showText = showText;
            this.selectLabel = selectLabel;
            this.helpText = helpText;
            button = buttonController;
        }

        /// <summary>
        /// Replaces every menu value except the button reference, so an existing ExtensionButton
        /// can be reused for another menu entry.
        /// </summary>
        public void SetMenuParameter(int menuIndex, int selectPermit, string showText, string selectLabel, string helpText)
        {
            this.menuIndex = menuIndex;
            this.selectPermit = selectPermit;
            this.showText = showText;
            this.selectLabel = selectLabel;
            this.helpText = helpText;
        }
    }
}
