/*
 * Owns the UI data table, which is read from disk when the core is constructed.
 */
namespace CaltaDex.AdvSystem
{
    /// <summary>
    /// アドベンチャーシステムの中核.
    /// </summary>
    public class AdvSystemCore
    {
        public DataBaseHolder DatabaseHolder { get; } = new DataBaseHolder();
    }
}
