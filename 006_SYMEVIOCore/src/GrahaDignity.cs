/*
 * Dignity scale from None 0 and Debilitation 1 up to Exaltation 9. The aliases share those
 * numbers, so a switch can list only one name per number.
 */
namespace SYMEVIOCore
{
    public enum GrahaDignity
    {
        None = 0,
        Debilitation = 1,
        GreatEnemy = 2,
        Enemy = 3,
        Neutral = 4,
        Friend = 5,
        GoodFriend = 6,
        OwnRaashi = 7,
        MoolaTrikona = 8,
        Exaltation = 9,
        Normal = None,
        DebilitatedEnemy = Debilitation,
        // German names of the dignity scale, as the chart colours use them
        Moorchana = Debilitation,
        Parajata = GreatEnemy,
        Feindlich = Enemy,
        Freund = Friend,
        Sakha = Friend,
        Mitra = GoodFriend,
        Gopura = OwnRaashi,
        Moolakona = MoolaTrikona,
        Himmelskammer = Exaltation,
        /// <summary>
        /// The only value beyond the scale; the eleven-entry dignity tables in vedStrings give it
        /// "secret friend".
        /// </summary>
        HeimlichFreund = 10
    }
}
