/*
 * Manages the file panel pages of one save or load controller. Initialize must run first: it
 * collects the pages and panels, numbers the slots and shows page 0. ChangePage shows one page at
 * a time, ChangeViewPage hands the current page over from the other controller, and UpdateNewIcon
 * marks the most recently written save file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace CaltaDex.UI
{
    /// <summary>
    /// セーブ・ロードのファイルパネルのページ.
    /// </summary>
    public abstract class SaveLoadBase : MonoBehaviour
    {
        /// <summary>
        /// Set by Initialize to the number of pages found.
        /// </summary>
        public int PageNum;
        private List<FilePanelViewController> filePanelViewList = new List<FilePanelViewController>();
        private int currentPage;

        /// <summary>
        /// 子のページとパネルを集め、パネルに順にスロット番号を振る.
        /// </summary>
        public void Initialize()
        {
            // Only active pages are collected, so this must run before any page is hidden.
            filePanelViewList = GetComponentsInChildren<FilePanelViewController>().ToList();
            PageNum = filePanelViewList.Count;
            int slot = 0;
            foreach (FilePanelViewController view in filePanelViewList)
            {
                view.FilePanelList = view.GetComponentsInChildren<FilePanelController>().ToList();
                foreach (FilePanelController panel in view.FilePanelList)
                {
                    // Pre-increment starts slots at 1: with four pages of two panels, Page1 gets 1
                    // and 2 and the fourth page 7 and 8.
                    panel.slot = ++slot;
                }
            }
            ChangePage(0);
        }

        public List<FilePanelViewController> GetFilePanelViewList() => filePanelViewList;

        public int GetCurrentPage() => currentPage;

        /// <summary>
        /// There is no range check: a page such as -1 or 4 hides every page but is still stored.
        /// </summary>
        public void ChangePage(int page)
        {
            currentPage = page;
            for (int i = 0; i < filePanelViewList.Count; i++)
            {
                filePanelViewList[i].gameObject.SetActive(i == page);
            }
        }

        /// <summary>
        /// Keeps this controller and the other one on the same page.
        /// </summary>
        public void ChangePage(int page, SaveLoadBase other)
        {
            ChangePage(page);
            other.ChangePage(page);
        }

        /// <summary>
        /// Hides the other controller, shows this one and takes over its page, so switching tabs
        /// keeps the page number.
        /// </summary>
        public void ChangeViewPage(SaveLoadBase other)
        {
            other.gameObject.SetActive(false);
            gameObject.SetActive(true);
            ChangePage(other.GetCurrentPage());
        }

        /// <summary>
        /// 最後に書かれたセーブファイルのパネルだけ NEW を出す.
        /// </summary>
        public void UpdateNewIcon()
        {
            // Panels whose file is missing are skipped, and the latest write time wins. With no
            // files, newest is null and every NewIcon is hidden.
            List<FilePanelController> panels = filePanelViewList.SelectMany(view => view.FilePanelList).ToList();
            FilePanelController newest = panels
                .Where(panel => File.Exists(SaveFilePath(panel)))
                .OrderByDescending(panel => File.GetLastWriteTimeUtc(SaveFilePath(panel)))
                .FirstOrDefault();
            foreach (FilePanelController panel in panels)
            {
                // Each panel needs a ForePanel/NewIcon child.
                panel.transform.Find("ForePanel/NewIcon").gameObject.SetActive(panel == newest);
            }
        }

        /// <summary>
        /// Slot 3 gives save3.dat under persistentDataPath.
        /// </summary>
        private static string SaveFilePath(FilePanelController panel) => Path.Combine(Application.persistentDataPath, "save" + panel.slot + ".dat");
    }
}
