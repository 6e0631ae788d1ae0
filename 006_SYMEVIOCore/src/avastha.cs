/*
 * Avastha states as enums: Avastha3, Avastha5 and Avastha9 start at 0 with NA -1, Avastha6 and
 * Avastha12 start at 1, and Avastha12SubState rates an effect from 0 to 2. vedStrings reads its
 * tables at these values, or at value - 1 for the enums that start at 1.
 */
namespace SYMEVIOCore
{
    public enum Avastha3
    {
        Awake = 0,
        Sleep,
        Dream,
        NA = -1,
    }

    public enum Avastha5
    {
        Baala = 0,
        Kumara,
        Yuva,
        Vriddha,
        Mrita,
        NA = -1,
    }

    public enum Avastha6
    {
        Lajjitaavastha = 1,
        Garvitaavastha,
        Kshudhitaavastha,
        Trushitaavastha,
        Muditaavastha,
        Kshobhitaavastha,
    }

    public enum Avastha9
    {
        Hiena = 0,
        Khala,
        Duhkitha,
        Diena,
        Shaanta,
        Pramudita,
        Svastha,
        Muulatrikona,
        Diepta,
        NA = -1,
    }

    public enum Avastha12
    {
        Shayan = 1,
        Upavesan,
        Netrapani,
        Prakashan,
        Gaman,
        Agaman,
        Sabh,
        Agam,
        Bhojan,
        Nrityalips,
        Kautuk,
        Nidra,
    }

    public enum Avastha12SubState
    {
        NotEffective,
        MediumEffective,
        FullEffective,
    }

}
