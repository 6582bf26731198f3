/*
 * Loads every row of uigis.tsv into a dictionary once, when constructed, and looks rows up by
 * name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace CaltaDex.AdvSystem
{
    /// <summary>
    /// StreamingAssets の uigis.tsv (見出し行の後に一行一件) を読むUIデータ.
    /// </summary>
    public class DataBaseHolder
    {
        /// <summary>
        /// Keyed by the first column; a later line with the same name replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, UiDataSourse> uigis = new Dictionary<string, UiDataSourse>();

        public DataBaseHolder()
        {
            // Skip(1) drops the header line.
            foreach (string line in File.ReadLines(Path.Combine(Application.streamingAssetsPath, "uigis.tsv")).Skip(1))
            {
                // Each line needs at least five tab-separated fields, or the indexing throws;
                // extra fields are ignored.
                string[] fields = line.Split('\t');
                uigis[fields[0]] = new UiDataSourse
                {
                    uigisname = fields[0],
                    uigisfilename = fields[1],
                    uigishelptext = fields[2],
                    uigissndcursorfilename = fields[3],
                    uigissndclickfileName = fields[4],
                };
            }
        }

        /// <summary>
        /// An unknown key gives null.
        /// </summary>
        public UiDataSourse GetUigis(string key) => uigis.TryGetValue(key, out UiDataSourse data) ? data : null;
    }
}
