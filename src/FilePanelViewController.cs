/*
 * One page of file panels; SaveLoadBase.Initialize fills the list from its children.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CaltaDex.UI
{
    /// <summary>
    /// ファイルパネル一ページ.
    /// </summary>
    public class FilePanelViewController : MonoBehaviour
    {
        public List<FilePanelController> FilePanelList = new List<FilePanelController>();
    }
}
