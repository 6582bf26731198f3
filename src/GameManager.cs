/*
 * Creates the AdvSystemCore in Awake, so the UI table is read as soon as this component is added.
 */
using CaltaDex.AdvSystem;

namespace CaltaDex.System
{
    /// <summary>
    /// ゲーム全体の管理.
    /// </summary>
    public class GameManager : SingletonMonoBehaviour<GameManager>
    {
        public AdvSystemCore AdvSystemCore { get; private set; }

        private void Awake()
        {
            AdvSystemCore = new AdvSystemCore();
        }
    }
}
