namespace CaltaDex.UI
{
    /// <summary>
    /// ロードのページ.
    /// </summary>
    public class LoadController : SaveLoadBase
    {
    }
}
