using System;
using System.Resources;

namespace SYMEVIOCore
{
    public static class vedStrings
    {
        public static Sprachen Sprache;
        public static bool UseSanskrit;

        /// <summary>
        /// Lists whose captions ListCaptionToString gives.
        /// </summary>
        public enum VedListCaption { GrahaNames = 200, RashiNames, AradhyaAsperitys, Avastha9Behinderts, GrahaMotions, SandhiStages, GrahaWars, Nakshatras, NakshatraNames, GrahaShortNames }

        public static string ListCaptionToString(int Caption) { throw new NotImplementedException(); }
        public static string ListCaptionToString(VedListCaption Caption) { throw new NotImplementedException(); }
        public static string ListCaptionToString(SYMEVIOCore.Classes.ListCaption Caption) { throw new NotImplementedException(); }
        public static string GrahaToString(Planets Graha) { throw new NotImplementedException(); }
        public static string GrahaToString(Planets Graha, bool Sanskrit) { throw new NotImplementedException(); }
        public static string GrahaAbrToString(Planets Graha, bool Sanskrit) { throw new NotImplementedException(); }
        public static string RaashiToString(int Raashi) { throw new NotImplementedException(); }
        public static string RaashiToString(int Raashi, bool Sanskrit) { throw new NotImplementedException(); }
        public static string RaashiAbrToString(int Raashi, bool Sanskrit) { throw new NotImplementedException(); }
        public static string NakshatraToString(NakshatraType Nakshatra) { throw new NotImplementedException(); }
        public static string NakshatraNatureToString(NakshatraType Nakshatra) { throw new NotImplementedException(); }
        public static string KundaliToString(KTyp Typ) { throw new NotImplementedException(); }
        public static string KundaliMeaningToString(KTyp Typ) { throw new NotImplementedException(); }
        public static string DignityToString(GrahaDignity Dignity, Planets Graha) { throw new NotImplementedException(); }
        public static string DignityAbrToString(GrahaDignity Dignity, Planets Graha) { throw new NotImplementedException(); }
        public static string Avastha3ToString(Avastha3 Avastha, GrahaDignity Dignity, Planets Graha) { throw new NotImplementedException(); }
        public static string Avastha3AbrToString(Avastha3 Avastha, GrahaDignity Dignity, Planets Graha) { throw new NotImplementedException(); }
        public static string Avastha5ToString(Avastha5 Avastha) { throw new NotImplementedException(); }
        public static string Avastha5AbrToString(Avastha5 Avastha) { throw new NotImplementedException(); }
        public static string Avastha5ToSymbol(Avastha5 Avastha) { throw new NotImplementedException(); }
        public static string Avastha6ToString(sbyte[] Avasthas, bool Short) { throw new NotImplementedException(); }
        public static string Avastha9ToString(Avastha9 Avastha, Planets Graha) { throw new NotImplementedException(); }
        public static string Avastha9AbrToString(Avastha9 Avastha, Planets Graha) { throw new NotImplementedException(); }
        public static string Avastha9BehindertToString(bool Vikal, bool Kopa) { throw new NotImplementedException(); }
        public static string Avastha9BehindertShortToString(bool Vikal, bool Kopa) { throw new NotImplementedException(); }
        public static string Avastha12ToString(Avastha12 Avastha) { throw new NotImplementedException(); }
        public static string Avastha12InfoToString(Avastha12 Avastha) { throw new NotImplementedException(); }
        public static string Avastha12InfoToString(Avastha12 Avastha, Planets Graha) { throw new NotImplementedException(); }
        public static string Avastha12SubStateToString(Avastha12SubState SubState, PosNeg Effect) { throw new NotImplementedException(); }
        public static string Avastha12SubStateMeaningToString(Avastha12SubState SubState) { throw new NotImplementedException(); }
        public static string CharaKarakToString(CharaKarak Karak) { throw new NotImplementedException(); }
        public static string CharaKarakMeaningToString(CharaKarak Karak) { throw new NotImplementedException(); }
        public static string PakshbalToString(Pakshbal Bal) { throw new NotImplementedException(); }
        public static string PakshbalMeaningToString(Pakshbal Bal) { throw new NotImplementedException(); }
        public static string GrahaMotionToString(GrahaMotion Motion) { throw new NotImplementedException(); }
        public static string GrahaMotionMeaningToString(GrahaMotion Motion) { throw new NotImplementedException(); }
        public static string GrahaWarToString(GrahaWar War) { throw new NotImplementedException(); }
        public static string GrahaWarMeaningToString(GrahaWar War) { throw new NotImplementedException(); }
        public static string RaisingModeToString(RaisingMode Mode) { throw new NotImplementedException(); }
        public static string RaisingModeMeaningToString(RaisingMode Mode) { throw new NotImplementedException(); }
        public static string SandhiStageToString(int Stage) { throw new NotImplementedException(); }
        public static string SandhiStageMeaningToString(int Stage) { throw new NotImplementedException(); }
        public static string ShashtiamshToString(GrahaShashtiamshItem Item) { throw new NotImplementedException(); }
        public static string ShashtiamshNatureToString(ShashtiamshNature Nature) { throw new NotImplementedException(); }
        public static string ShashtiamshNatureMeaningToString(ShashtiamshNature Nature) { throw new NotImplementedException(); }
        public static string AmshVargottamaToString(char Mark) { throw new NotImplementedException(); }
        public static string DashvargaYogaToString(int GoodVargas) { throw new NotImplementedException(); }
        public static string DashvargaYogaToString(string Yoga) { throw new NotImplementedException(); }
        public static string DashvargaYogaCancelToString(bool Cancel) { throw new NotImplementedException(); }
        public static string FunctionalLordshipToString(string Lordship) { throw new NotImplementedException(); }
        public static string SambandhaToString(string Sambandha) { throw new NotImplementedException(); }
        public static string FriendshipToString(int Friendship) { throw new NotImplementedException(); }
        public static string StrengthToString(int Strength) { throw new NotImplementedException(); }
        public static string YesNoToString(bool Value) { throw new NotImplementedException(); }
        public static string StrongShadbalPartsToString(typShadbalDetails Shadbal) { throw new NotImplementedException(); }
        public static string GenderToString(GenderType Gender) { throw new NotImplementedException(); }
        public static string VaraToString(DayOfWeek? Vara, bool Sanskrit) { throw new NotImplementedException(); }
        public static string WeekdayToString(DayOfWeek Day, bool Sanskrit) { throw new NotImplementedException(); }
        public static string WeekdayInfoToString(DayOfWeek Day) { throw new NotImplementedException(); }
        public static string TithiToString(int Tithi) { throw new NotImplementedException(); }
        public static string TithiLordToString(int Tithi) { throw new NotImplementedException(); }
        public static string TithiInfoToString(int Tithi) { throw new NotImplementedException(); }
        public static string YogaToString(int Yoga) { throw new NotImplementedException(); }
        public static string KaranToString(int Karana) { throw new NotImplementedException(); }
        public static string TarabalaToString(int Tara) { throw new NotImplementedException(); }
        public static string TimeSpanToString(TimeSpan Span) { throw new NotImplementedException(); }
        public static string DashaLevelToString(int Level) { throw new NotImplementedException(); }
        public static string DashaItemsToString(DashaLords Lords, string Separator, bool Abbreviated, bool WithLevel) { throw new NotImplementedException(); }
        public static string EclipseTypToString(EclipseTyp Typ) { throw new NotImplementedException(); }
        public static string EclipseStyleToString(swEphem.se_EclipseCodes Style) { throw new NotImplementedException(); }
        public static string VarshphalModeToString(bool Lunar) { throw new NotImplementedException(); }
        public static SwarankItemCollection GetSwarank() { throw new NotImplementedException(); }

        public class LanguageSetter
        {
            internal bool ChangedFlag = false;

            internal string[] StringTable;

            public object Value
            {
                set
                {
                    // Null also fails the is-check, so a null value throws.
                    if (!(value is string[]))
                        throw new InvalidOperationException("The value for Language setter must be string[]!");

                    this.StringTable = (string[])value;
                    // Marks the table as replaced so readers can reload it.
                    this.ChangedFlag = true;
                }
            }

        }
    }
}
