namespace CaltaDex.Component
{
    /// <summary>
    /// 押し続けられるボタン.
    /// </summary>
    public class RepeatButtonController : ButtonController
    {
    }
}
