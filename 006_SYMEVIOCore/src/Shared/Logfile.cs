using System;

namespace torraVex.Core.General
{
    /// <summary>
    /// Switches of the program run.
    /// </summary>
    public static class Clp
    {
        /// <summary>
        /// Set when the data is only recalculated on a read-only database; nothing is logged then.
        /// </summary>
        public static bool RecalcOnReadOnlyDBMode;
    }
}

namespace LogfileLib
{
    public static class MLogfile
    {
        public static void LogException(Exception Ex)
        {
            System.Diagnostics.Trace.WriteLine(Ex.ToString());
        }
    }
}
