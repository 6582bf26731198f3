namespace CaltaDex.UI
{
    /// <summary>
    /// セーブのページ.
    /// </summary>
    public class SaveController : SaveLoadBase
    {
    }
}
