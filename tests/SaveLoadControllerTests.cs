/*
 * Drives the save and load screen end to end in xUnit: each test builds the screen with
 * SaveLoadScene.Build, sets the StatusManager flags, calls Initialize, then feeds it pointer
 * events, mouse presses and frames. Results are read back from the scene hierarchy as toggle
 * states, names of active children, sprite names, the help text and the system sound clip.
 * StatusManager, SaveLoadScene and Application.persistentDataPath are static state shared by every
 * test, which is why the assembly turns off parallel test runs and each Open resets the flags
 * first.
 */
using System.IO;
using System.Linq;
using CaltaDex.Component;
using CaltaDex.System;
using CaltaDex.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveLoadControllerTests
{
    /// <summary>
    /// The flags are set after Build and before Initialize, so every Initialize starts from the
    /// same values whatever an earlier test left behind; only isSceneFromTitle and isGameDisplay
    /// vary by argument, and isNotAdvSceneBack starts true so the closing test can see it change.
    /// </summary>
    private static SaveLoadController Open(SceneManager.TabType type, bool title = false, bool game = false)
    {
        SaveLoadController screen = SaveLoadScene.Build(type);
        StatusManager.isSceneFromTitle = title;
        StatusManager.isGameDisplay = game;
        StatusManager.isNotUserAction = false;
        StatusManager.isShowMessageWindow = false;
        StatusManager.isNotAdvSceneBack = true;
        screen.Initialize();
        return screen;
    }

    /// <summary>
    /// Paths are relative to whichever SaveLoadController is found in the scene; an empty path
    /// returns the controller's own object instead of calling Find.
    /// </summary>
    private static GameObject At(string path)
    {
        Transform root = UnityEngine.Object.FindObjectOfType<SaveLoadController>().transform;
        return (path.Length == 0 ? root : root.Find(path)).gameObject;
    }

    private static bool IsOn(string path) => At(path).GetComponent<Toggle>().isOn;

    /// <summary>
    /// Lists, in child order, the names of direct children whose own activeSelf is true, so a child
    /// hidden only through a hidden parent still counts as shown.
    /// </summary>
    private static string[] Shown(string path) => Enumerable.Range(0, At(path).transform.childCount)
        .Select(At(path).transform.GetChild).Where(child => child.gameObject.activeSelf).Select(child => child.name).ToArray();

    /// <summary>
    /// Expected help texts come from the game's database by key, so the tests compare against data
    /// rather than literal strings.
    /// </summary>
    private static string Help(string key) => GameManager.Instance.AdvSystemCore.DatabaseHolder.GetUigis(key).uigishelptext;

    /// <summary>
    /// Asserting the return value makes a click that SaveLoadScene.Pointer reports as failed fail
    /// the test, whereas hovers elsewhere are sent without this check.
    /// </summary>
    private static void Click(string path) => Assert.True(SaveLoadScene.Pointer("click", path));

    /// <summary>
    /// Fades, right-click handling and the closing of the screen only happen as frames pass, so
    /// tests advance them explicitly.
    /// </summary>
    private static void Frames(SaveLoadController screen, int count)
    {
        for (int i = 0; i < count; i++)
        {
            SaveLoadScene.Frame(screen);
        }
    }

    [Theory]
    [InlineData(SceneManager.TabType.Save, "Save", "Load")]
    [InlineData(SceneManager.TabType.Load, "Load", "Save")]
    public void OpensOnTheTabOfTheSceneType(SceneManager.TabType type, string open, string other)
    {
        // The lower-cased tab name builds the sprite names, e.g. "Load" gives "file/main_bg_load"
        // and "file/tab_bg_load".
        string key = open.ToLower();
        Open(type);
        Assert.True(IsOn("CommonSystem/PageTab/" + open + "Tab"));
        Assert.False(IsOn("CommonSystem/PageTab/" + other + "Tab"));
        Assert.Equal(new[] { "Panel1", "Panel2", "Panel3", "QuickPanel" }, Shown("CommonSystem/PageView" + open));
        Assert.True(IsOn("CommonSystem/PageView" + open + "/Panel1"));
        // Order matters here: Shown keeps hierarchy order, so these six names must be active and
        // arranged exactly like this.
        Assert.Equal(new[] { "SystemCommonUI", "PageTab", "PageView" + open, open + "Image", "PageTab" + open + "Name", "BackGround" }, Shown("CommonSystem"));
        Assert.Equal(new[] { "CommonSystem", open + "Controller" }, Shown(string.Empty));
        Assert.Equal(new[] { "Page1" }, Shown(open + "Controller"));
        Assert.Equal("file/main_bg_" + key, At("CommonSystem/BackGround").GetComponent<Image>().sprite.name);
        Assert.Equal("file/bg_" + key + "_image2", At("CommonSystem/" + open + "Image/sl_bg_" + key + "_image2").GetComponent<Image>().sprite.name);
        Assert.Equal("file/tab_bg_" + key, At("CommonSystem/PageTab" + open + "Name").GetComponent<Image>().sprite.name);
        Assert.False(StatusManager.isCanNotClick);
        Assert.False(SaveLoadScene.SystemSound.isPlaying);
    }

    [Fact]
    public void FromTheTitleTheSaveTabCanNotBeClicked()
    {
        Open(SceneManager.TabType.Load, title: true);
        Click("CommonSystem/PageTab/SaveTab");
        Assert.True(IsOn("CommonSystem/PageTab/LoadTab"));
        Assert.Contains("PageViewLoad", Shown("CommonSystem"));
        // Open set isSceneFromTitle to true, so the screen itself is expected to have cleared it
        // by now.
        Assert.False(StatusManager.isSceneFromTitle);
    }

    [Fact]
    public void SwitchingTabsKeepsThePageAndClearsTheHelp()
    {
        Open(SceneManager.TabType.Save);
        Click("CommonSystem/PageViewSave/Panel2");
        // The hover puts the Load tab's help on screen first, so the following assert proves the
        // tab switch clears it.
        SaveLoadScene.Pointer("enter", "CommonSystem/PageTab/LoadTab");
        Click("CommonSystem/PageTab/LoadTab");
        Assert.Equal(string.Empty, SaveLoadScene.HelpText);
        Assert.Equal(new[] { "CommonSystem", "LoadController" }, Shown(string.Empty));
        // The page chosen on the Save tab carries over: Panel2 there leads to Page2 and an on
        // Panel2 in the Load view.
        Assert.Equal(new[] { "Page2" }, Shown("LoadController"));
        Assert.True(IsOn("CommonSystem/PageViewLoad/Panel2"));
        Assert.Equal(new[] { "SystemCommonUI", "PageTab", "PageViewLoad", "LoadImage", "PageTabLoadName", "BackGround" }, Shown("CommonSystem"));
        Click("CommonSystem/PageTab/SaveTab");
        Assert.Equal(new[] { "CommonSystem", "SaveController" }, Shown(string.Empty));
        Assert.Contains("PageViewSave", Shown("CommonSystem"));
    }

    [Fact]
    public void APageButtonPlaysItsClickSoundAndShowsItsPage()
    {
        Open(SceneManager.TabType.Save);
        Click("CommonSystem/PageViewSave/Panel2");
        Assert.Equal("Sound/SE/click_page2", SaveLoadScene.SystemSound.clip.name);
        Assert.True(SaveLoadScene.SystemSound.isPlaying);
        Assert.Equal(new[] { "Page2" }, Shown("SaveController"));
        Click("CommonSystem/PageViewSave/QuickPanel");
        Assert.Equal("Sound/SE/click_quick", SaveLoadScene.SystemSound.clip.name);
        Assert.Equal(new[] { "QuickPage" }, Shown("SaveController"));

        Open(SceneManager.TabType.Load);
        Click("CommonSystem/PageViewLoad/Panel3");
        Assert.Equal(new[] { "Page3" }, Shown("LoadController"));
        // Clicking Panel3 on the Load screen also moves the SaveController, whose current page
        // reads 2, so pages are counted from zero and shared by both controllers.
        Assert.Equal(2, At("SaveController").GetComponent<SaveController>().GetCurrentPage());
    }

    [Fact]
    public void DuringTheFadeAPageClickChangesNothing()
    {
        Open(SceneManager.TabType.Save, game: true);
        // Over the game display the back button starts the fade, and the page click that follows
        // must leave Page1 and play no sound.
        Click("CommonSystem/SystemCommonUI/BackButton");
        Click("CommonSystem/PageViewSave/Panel2");
        Assert.Equal(new[] { "Page1" }, Shown("SaveController"));
        Assert.False(SaveLoadScene.SystemSound.isPlaying);
    }

    [Fact]
    public void BackOverTheAdventureShowsTheMessageWindowAndTheFadeClosesTheScreen()
    {
        SaveLoadController screen = Open(SceneManager.TabType.Save);
        Click("CommonSystem/SystemCommonUI/BackButton");
        Assert.True(SaveLoadScene.MessageWindowShown);
        Assert.True(StatusManager.isShowMessageWindow);
        Assert.True(SceneManager.Instance.IsFading);
        // Three frames are enough for the fade started by the back button to destroy the
        // controller.
        Frames(screen, 3);
        Assert.Null(UnityEngine.Object.FindObjectOfType<SaveLoadController>());
    }

    [Fact]
    public void BackDoesNotShowTheMessageWindowWhileNotUserActionOrOverTheGameDisplay()
    {
        Open(SceneManager.TabType.Save);
        // Set after Open because Open always resets isNotUserAction to false.
        StatusManager.isNotUserAction = true;
        Click("CommonSystem/SystemCommonUI/BackButton");
        Assert.False(SaveLoadScene.MessageWindowShown);
        Open(SceneManager.TabType.Save, game: true);
        Click("CommonSystem/SystemCommonUI/BackButton");
        Assert.False(SaveLoadScene.MessageWindowShown);
        Assert.False(StatusManager.isShowMessageWindow);
    }

    [Fact]
    public void RightClickShowsTheMessageWindowOnlyOverTheAdventure()
    {
        SaveLoadController screen = Open(SceneManager.TabType.Save, game: true);
        // Mouse button 1 is the right button; over the game display the frame must not show the
        // message window.
        Input.PressMouseButton(1);
        Frames(screen, 1);
        Assert.False(SaveLoadScene.MessageWindowShown);
        screen = Open(SceneManager.TabType.Save);
        // A frame with no press on a fresh screen must also leave the window hidden, so only the
        // press that follows can show it.
        Frames(screen, 1);
        Assert.False(SaveLoadScene.MessageWindowShown);
        Input.PressMouseButton(1);
        Frames(screen, 1);
        Assert.True(SaveLoadScene.MessageWindowShown);
    }

    [Fact]
    public void ClosingRestoresTheMessageWindowFlags()
    {
        SaveLoadController screen = Open(SceneManager.TabType.Load, game: true);
        // Open left isNotAdvSceneBack true and isShowMessageWindow false; destroying the screen
        // must flip both.
        UnityEngine.Object.Destroy(screen.gameObject);
        Assert.False(StatusManager.isNotAdvSceneBack);
        Assert.True(StatusManager.isShowMessageWindow);
    }

    [Fact]
    public void HoveringShowsHelpTextsAndCursorSounds()
    {
        Open(SceneManager.TabType.Save);
        (string path, string key)[] hovers =
        {
            ("CommonSystem/PageTab/LoadTab", "sl_btn_load"),
            ("SaveController/Page1/FilePanel2", "sl_btn_saveplate"),
            ("SaveController/Page1/FilePanel1/ForePanel/DeleteIcon", "sl_btn_trush"),
            ("SaveController/Page1/FilePanel1/ForePanel/DataChangeIcon", "sl_btn_move"),
            ("SaveController/Page1/FilePanel1/ForePanel/DataLockIcon", "sl_btn_lock"),
            ("CommonSystem/SystemCommonUI/BackButton", "sl_btn_back"),
        };
        // Every hover must show its help while the pointer is inside and leave an empty help text
        // on exit.
        foreach ((string path, string key) in hovers)
        {
            SaveLoadScene.Pointer("enter", path);
            Assert.Equal(Help(key), SaveLoadScene.HelpText);
            SaveLoadScene.Pointer("exit", path);
            Assert.Equal(string.Empty, SaveLoadScene.HelpText);
        }
        // The Save tab is the open tab here, so hovering it shows no help.
        SaveLoadScene.Pointer("enter", "CommonSystem/PageTab/SaveTab");
        Assert.Equal(string.Empty, SaveLoadScene.HelpText);
        SaveLoadScene.Pointer("enter", "CommonSystem/PageViewSave/Panel3");
        Assert.Equal(Help("sl_btn_pageno3"), SaveLoadScene.HelpText);
        Assert.Equal("Sound/SE/cursor_page3", SaveLoadScene.SystemSound.clip.name);
        Assert.True(SaveLoadScene.SystemSound.isPlaying);
        SaveLoadScene.Pointer("enter", "CommonSystem/PageViewSave/QuickPanel");
        Assert.Equal("Sound/SE/cursor_quick", SaveLoadScene.SystemSound.clip.name);

        Open(SceneManager.TabType.Load);
        SaveLoadScene.Pointer("enter", "LoadController/Page1/FilePanel1");
        // The file plate's help key depends on the tab: sl_btn_saveplate on Save, sl_btn_loadplate
        // on Load.
        Assert.Equal(Help("sl_btn_loadplate"), SaveLoadScene.HelpText);
    }

    [Fact]
    public void OnlyTheLastWrittenSaveFileShowsTheNewIcon()
    {
        // A fresh temporary folder makes the first Open see no save files, so no new icon shows.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Open(SceneManager.TabType.Load);
        Assert.False(At("LoadController/Page1/FilePanel1/ForePanel/NewIcon").activeSelf);
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "save1.dat"), string.Empty);
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "save3.dat"), string.Empty);
        // The test relies on this fixed write time being older than save3.dat's fresh one;
        // save1.dat sits on Page1's first panel and save3.dat on Page2's, so the icon must follow
        // the newest write time, not the lowest number.
        File.SetLastWriteTimeUtc(Path.Combine(Application.persistentDataPath, "save1.dat"), new System.DateTime(2026, 1, 1));
        Open(SceneManager.TabType.Load);
        Assert.False(At("LoadController/Page1/FilePanel1/ForePanel/NewIcon").activeSelf);
        Assert.True(At("LoadController/Page2/FilePanel1/ForePanel/NewIcon").activeSelf);
    }

    [Fact]
    public void SetMenuParameterKeepsTheButton()
    {
        ButtonController button = new GameObject("MenuButton").AddComponent<ButtonController>();
        ExtensionButton extension = new ExtensionButton(0, 0, "show", "label", "help", button);
        // The five arguments replace menuIndex, selectPermit, showText, selectLabel and helpText
        // in that order, while the button passed to the constructor must stay the same object.
        extension.SetMenuParameter(2, 1, "Load", "load", "Load a game.");
        Assert.Equal((2, 1, "Load", "load", "Load a game."), (extension.menuIndex, extension.selectPermit, extension.showText, extension.selectLabel, extension.helpText));
        Assert.Same(button, extension.button);
        UnityEngine.Object.Destroy(button.gameObject);
    }
}
