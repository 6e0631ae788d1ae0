/*
 * Plain field holder for one bhava: its Nr and Raashi, the Madhya and Sandhi values, strength
 * counts, lords and the three DrishtiFrom arrays. It has no logic; the code that fills it sets
 * every value and array size.
 */
namespace SYMEVIOCore
{
    using SYMEVIOCore.Settings;

    public class BhavaData
    {
        public byte Nr;
        public byte Raashi;
        public int BKRaashi;
        public char[] NKL;
        public int[] BKLords;
        public double Madhya;
        public double LKMadhya;
        public double Sandhi;
        public int BhavBal;
        public int LKGrahasInBhav;
        public int LKLord;
        public int BKGrahasInBhav;
        public int Rekhas;
        public char BhavBalInd;
        public int CorrespondingGraha;
        public int[] DrishtiCountFrom;
        public int[] DrishtiPindasFrom;
        public int[] DrishtiPointsFrom;
    }
}
