namespace SYMEVIOCore
{
    public enum DLordLevel
    {
        /// <summary>
        /// Dasha lord levels from the top down; the order is significant.
        /// </summary>
        MD,
        AD,
        PD,
        SD,
        PrD
    }

    public enum DashasVarshphalMode
    {
        Normal,
        VimshottariDasha,
        VarshaDasha,
        KalamritDasha,
        None = Normal,
        LocalClientStandardVersion = Normal,
        // The three Varshphal modes of the dasha window, in the order of its mode list (1 to 3)
        VarshProgress = VimshottariDasha,
        Fixed = VarshaDasha,
        Tajika = KalamritDasha,
        Yearly = VimshottariDasha,
        Varsha = VarshaDasha,
        Kalamrit = KalamritDasha,
    }

    public struct DashaResultProperties
    {
        public TorraVex.Degree PositionOfMoon;
        public double DaysLater;
        /// <summary>
        /// The graha that starts the dasha sequence.
        /// </summary>
        public Planets BeginningGraha;
        public int CurrentLineID;
    }
}
