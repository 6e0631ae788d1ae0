namespace TorraVex
{
    public static class coObject
    {
        /// <summary>
        /// Liefert 1. gültigen Variable zurück
        /// </summary>
        /// <param name="o1"></param>
        /// <param name="o2"></param>
        /// <returns></returns>
        public static object ReturnNotNull(object o1, object o2)
        {
            // Prefers o1; o2 is used only when o1 is null. Both null gives null.
            if (o1 != null && o2 != null)
            {
                return o1;
            }
            else if (o2 != null) return o2;
            else return o1;
        }
    }
}
