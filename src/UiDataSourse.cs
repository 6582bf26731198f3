/*
 * One row of uigis.tsv, with the fields in column order.
 */
namespace CaltaDex.AdvSystem
{
    /// <summary>
    /// UIデータ一件.
    /// </summary>
    public class UiDataSourse
    {
        public string uigisname;
        public string uigisfilename;
        public string uigishelptext;
        public string uigissndcursorfilename;
        public string uigissndclickfileName;
    }
}
