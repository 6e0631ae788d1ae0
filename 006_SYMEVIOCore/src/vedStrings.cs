/*
 * Turns the engine's numeric and coded values into display text in English or German, and for some
 * tables in Sanskrit. Each table is a '|'-separated string that L splits once into an array
 * indexed by the enum or number. At returns "" for any index outside its table, and NameMeaning
 * and Abr return "-", so values that pass through these helpers show blank or as a dash instead of
 * throwing. The language comes from the static Sprache, read on every call; Sanskrit comes from a
 * parameter or from UseSanskrit. Letter-coded strings from the engine are decoded one letter a
 * line by Decode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace SYMEVIOCore
{
    public static class vedStrings
    {
        /// <summary>
        /// Read on every call through De: Sprachen.Deutsch gives the German tables, every other
        /// value the English ones, and a change takes effect at once.
        /// </summary>
        public static Sprachen Sprache;
        /// <summary>
        /// Chooses Sanskrit in the methods that take no Sanskrit argument: dignities, tithi lords,
        /// dasha lords and the graha in Avastha12InfoToString.
        /// </summary>
        public static bool UseSanskrit;

        /// <summary>
        /// Lists whose captions ListCaptionToString gives.
        /// </summary>
        public enum VedListCaption { GrahaNames = 200, RashiNames, AradhyaAsperitys, Avastha9Behinderts, GrahaMotions, SandhiStages, GrahaWars, Nakshatras, NakshatraNames, GrahaShortNames }

        // Letters the engine writes: dalvinorGraha.fnL one per FunctionalLordshipMeaning, a Sambandha cell one per
        // SambandhaType, DashvargaYogaCancelReason one per cause ('-' for none), the vargottama marks one per kind.
        internal const string FunctionalLordshipCodes = "YNMASPpym", SambandhaCodes = "YASPMdDnN", DashvargaCancelCodes = "AYNSD", VargottamaMarks = "VSUN";

        // Tabellen: je Sprache ein Feld, über den Wert des Enums indiziert (En = Englisch, De = Deutsch, Sa = Sanskrit)
        const string GrahaRest = "|Gulika|Pranapada|Dsc|MC|IC|Dhuma|Vyatipata|Parivesha|Indrachapa|Upaketu|Kala|Mrityu|Yamaghantaka|Ardhaprahara|Maandi|Muntha|Contra";
        /// <summary>
        /// Index 0 is "-", so a Planets value indexes directly, from 1 Sun to 10 Ascendant; from 11
        /// on the entries come from GrahaRest and read the same in every language.
        /// </summary>
        static readonly string[] GrahaEn = L("-|Sun|Moon|Mars|Mercury|Jupiter|Venus|Saturn|Rahu|Ketu|Ascendant" + GrahaRest);
        static readonly string[] GrahaDe = L("-|Sonne|Mond|Mars|Merkur|Jupiter|Venus|Saturn|Rahu|Ketu|Aszendent" + GrahaRest);
        /// <summary>
        /// Only the first eleven entries differ from the English and German tables.
        /// </summary>
        static readonly string[] GrahaSa = L("-|Surya|Chandra|Mangala|Budha|Guru|Shukra|Shani|Rahu|Ketu|Lagna" + GrahaRest);
        /// <summary>
        /// Abbreviations of the GrahaRest entries, read at Graha - 11 in the same order: 11
        /// (Gulika) gives "Gk", and 27 (Contra) gives "Co".
        /// </summary>
        static readonly string[] GrahaAbrRest = L("Gk|Pp|Ds|MC|IC|Dh|Vy|Pv|Id|Uk|Ka|Mr|Yg|Ap|Md|Mu|Co");
        /// <summary>
        /// Raashi numbers 1 to 12 index directly; 0 gives "-".
        /// </summary>
        static readonly string[] RaashiEn = L("-|Aries|Taurus|Gemini|Cancer|Leo|Virgo|Libra|Scorpio|Sagittarius|Capricorn|Aquarius|Pisces");
        static readonly string[] RaashiDe = L("-|Widder|Stier|Zwillinge|Krebs|Löwe|Jungfrau|Waage|Skorpion|Schütze|Steinbock|Wassermann|Fische");
        /// <summary>
        /// Sanskrit names at the same positions, used when Sanskrit is asked for.
        /// </summary>
        static readonly string[] RaashiSa = L("-|Mesha|Vrishabha|Mithuna|Karka|Simha|Kanya|Tula|Vrishchika|Dhanu|Makara|Kumbha|Meena");
        /// <summary>
        /// Indexed by the NakshatraType value, 1 Ashvini to 27 Revati; the names are the same in
        /// every language.
        /// </summary>
        static readonly string[] Nakshatras = L("-|Ashvini|Bharani|Krittika|Rohini|Mrigashira|Ardra|Punarvasu|Pushya|Ashlesha|Magha|Purva Phalguni|Uttara Phalguni|Hasta|Chitra|Svati|Vishakha|Anuradha|Jyeshtha|Mula|Purva Ashadha|Uttara Ashadha|Shravana|Dhanishtha|Shatabhisha|Purva Bhadrapada|Uttara Bhadrapada|Revati");
        // Natur je Nakshatra (1..27) als Index in Nature*; die Wochentage Sonntag..Samstag haben die Naturen 0..6
        const string NakNature = "423056146220451356620111205";
        /// <summary>
        /// Seven natures, indexed by a digit of NakNature or by a DayOfWeek number (Sunday 0).
        /// </summary>
        static readonly string[] NatureEn = L("fixed (Dhruva)|movable (Chara)|fierce (Ugra)|mixed (Mishra)|light (Kshipra)|soft (Mridu)|sharp (Tikshna)");
        static readonly string[] NatureDe = L("fest (Dhruva)|beweglich (Chara)|grausam (Ugra)|gemischt (Mishra)|leicht (Kshipra)|sanft (Mridu)|scharf (Tikshna)");
        // KTyp in der Reihenfolge seiner Werte: die Vargas D1..D60, dann die weiteren Kundalis und die Einblendungen
        static readonly KTyp[] KTypen = ((KTyp[])Enum.GetValues(typeof(KTyp))).Distinct().ToArray();
        /// <summary>
        /// Names in the order of KTypen, so a KTyp's position in KTypen picks its name: sixteen
        /// vargas, then fourteen further charts and overlays.
        /// </summary>
        static readonly string[] KundaliNames = L("Rashi|Hora|Drekkana|Chaturthamsha|Saptamsha|Navamsha|Dashamsha|Dvadashamsha|Shodashamsha|Vimshamsha|Chaturvimshamsha|Saptavimshamsha|Trimshamsha|Khavedamsha|Akshavedamsha|Shashtiamsha"
            + "|Mandala|Swamsha|Chaturthamsha (Surya)|Gochar|Bhava Chalit|Ashtottari|KP|Siddha Lagna|Bhava Bindu|Karakamsha (D9)|Muntha|Upagrahas|Graha Drishtis|Bhavesha Drishtis");
        /// <summary>
        /// Meanings at the same positions as KundaliNames; the German table follows the same order.
        /// </summary>
        static readonly string[] KundaliEn = L("Birth chart, body and life|Wealth|Siblings|Luck, property|Children|Dharma, marriage|Career|Parents|Vehicles, comforts|Spiritual progress|Education|Strengths and weaknesses|Misfortune, illness|Auspicious and inauspicious effects|Character|Past karma"
            + "|The grahas on the circle of the zodiac|Purpose of the soul (navamsha of the atmakaraka)|Property and luck, seen from the Sun|Current positions of the grahas|Grahas in the bhavas by the house cusps|Chart of the Ashtottari dasha|House cusps and sub-lords after KP|Corrected lagna for the birth time rectification|Bhava midpoints for the birth time rectification|Navamsha seen from the atmakaraka|Point of the year in the varshphal|Shadow points (Dhuma, Gulika ...)|Aspects of the grahas|Aspects of the bhava lords");
        static readonly string[] KundaliDe = L("Geburtshoroskop, Körper und Leben|Wohlstand|Geschwister|Glück, Besitz|Kinder|Dharma, Ehe|Beruf|Eltern|Fahrzeuge, Komfort|Spiritueller Fortschritt|Bildung|Stärken und Schwächen|Unglück, Krankheit|Günstige und ungünstige Einflüsse|Charakter|Früheres Karma"
            + "|Die Grahas im Kreis des Tierkreises|Aufgabe der Seele (Navamsha des Atmakaraka)|Besitz und Glück, von der Sonne aus|Laufende Stellung der Grahas|Grahas in den Bhavas nach den Häuserspitzen|Horoskop der Ashtottari-Dasha|Häuserspitzen und Unterherren nach KP|Korrigierter Lagna für die Geburtszeitkorrektur|Bhava-Mitten für die Geburtszeitkorrektur|Navamsha vom Atmakaraka aus|Jahrespunkt im Varshphal|Schattenpunkte (Dhuma, Gulika ...)|Aspekte der Grahas|Aspekte der Bhava-Herren");
        /// <summary>
        /// Indexed by GrahaDignity: 0 "-", 1 debilitated to 9 exalted, and 10 secret friend for
        /// HeimlichFreund.
        /// </summary>
        static readonly string[] DignityEn = L("-|debilitated|great enemy|enemy|neutral|friend|great friend|own raashi|moolatrikona|exalted|secret friend");
        static readonly string[] DignityDe = L("-|Fall|Erzfeind|Feind|neutral|Freund|großer Freund|eigenes Zeichen|Moolatrikona|Erhöhung|heimlicher Freund");
        static readonly string[] DignitySa = L("-|Neecha|Adhi Shatru|Shatru|Sama|Mitra|Adhi Mitra|Swakshetra|Moolatrikona|Uchcha|Gupta Mitra");
        /// <summary>
        /// Two-letter forms at the same positions, in English, German and Sanskrit.
        /// </summary>
        static readonly string[] DignityAbrEn = L("-|Db|GE|En|Ne|Fr|GF|Ow|MT|Ex|SF");
        static readonly string[] DignityAbrDe = L("-|Fa|EF|Fe|Ne|Fr|GF|EZ|MT|Er|HF");
        static readonly string[] DignityAbrSa = L("-|Nc|AS|Sh|Sm|Mi|AM|Sw|MT|Uc|GM");
        /// <summary>
        /// Avastha3 values 0 to 2 index directly; NA (-1) falls outside, so NameMeaning gives "-".
        /// </summary>
        static readonly string[] Av3 = L("Jagrat|Sushupti|Swapna");
        static readonly string[] Av3En = L("awake|asleep|dreaming");
        static readonly string[] Av3De = L("wach|schlafend|träumend");
        /// <summary>
        /// Avastha5 runs from 0 Baala to 4 Mrita; NA (-1) gives "-".
        /// </summary>
        static readonly string[] Av5 = L("Bala|Kumara|Yuva|Vriddha|Mrita");
        static readonly string[] Av5En = L("infant|youth|adult|old|dead");
        static readonly string[] Av5De = L("Kind|Jugendlicher|Erwachsener|Greis|tot");
        /// <summary>
        /// Avastha6 starts at 1, so a state is read at value - 1.
        /// </summary>
        static readonly string[] Av6 = L("Lajjita|Garvita|Kshudhita|Trushita|Mudita|Kshobhita");
        static readonly string[] Av6En = L("ashamed|proud|hungry|thirsty|delighted|agitated");
        static readonly string[] Av6De = L("beschämt|stolz|hungrig|durstig|erfreut|erregt");
        /// <summary>
        /// Avastha9 values 0 to 8 index directly; NA gives "-".
        /// </summary>
        static readonly string[] Av9 = L("Heena|Khala|Duhkhita|Deena|Shanta|Pramudita|Swastha|Moolatrikona|Dipta");
        static readonly string[] Av9En = L("deprived|wicked|distressed|poor|peaceful|delighted|healthy|in moolatrikona|radiant");
        static readonly string[] Av9De = L("verloren|niederträchtig|leidend|arm|friedlich|erfreut|gesund|im Moolatrikona|strahlend");
        /// <summary>
        /// Each text has a ':' after the name; the short form keeps only what comes before it.
        /// </summary>
        static readonly string[] BehindertEn = L("Vikala: weakened, defeated in a graha war|Kopa: combust, too close to the Sun");
        static readonly string[] BehindertDe = L("Vikala: geschwächt, im Planetenkrieg besiegt|Kopa: verbrannt, zu nahe an der Sonne");
        /// <summary>
        /// Avastha12 starts at 1 (Shayan), so these three tables and the effect tables are read at
        /// value - 1.
        /// </summary>
        static readonly string[] Av12 = L("Shayana|Upaveshana|Netrapani|Prakashana|Gamana|Agamana|Sabha|Agama|Bhojana|Nrityalipsa|Kautuka|Nidra");
        static readonly string[] Av12En = L("lying down|sitting|hand on the eyes|shining|going|coming back|in the assembly|arriving|eating|dancing|curious|sleeping");
        static readonly string[] Av12De = L("liegend|sitzend|Hand an den Augen|leuchtend|gehend|zurückkommend|in der Versammlung|ankommend|essend|tanzend|neugierig|schlafend");
        /// <summary>
        /// One effect per Avastha12 state, in the same order.
        /// </summary>
        static readonly string[] Av12EffectEn = L("results come slowly|little effort, modest results|watchful, mixed results|good and visible results|activity, travels and efforts|gains come back|honour and success among people|new things arrive|enjoyment and nourishment|joy, art and festivity|eagerness and playfulness|rest, results are held back");
        static readonly string[] Av12EffectDe = L("Ergebnisse kommen langsam|wenig Mühe, bescheidene Ergebnisse|wachsam, gemischte Ergebnisse|gute und sichtbare Ergebnisse|Tätigkeit, Reisen und Mühen|Gewinne kehren zurück|Ehre und Erfolg unter Menschen|Neues kommt an|Genuss und Nahrung|Freude, Kunst und Feste|Eifer und Verspieltheit|Ruhe, Ergebnisse werden zurückgehalten");
        /// <summary>
        /// Avastha12SubState values 0 to 2; StrengthToString reads them too.
        /// </summary>
        static readonly string[] EffectEn = L("not effective|medium effective|fully effective");
        static readonly string[] EffectDe = L("nicht wirksam|mittel wirksam|voll wirksam");
        /// <summary>
        /// 0 "-" for Na, then the karakas from 1 Atma (AK) to 8 Dara (DK).
        /// </summary>
        static readonly string[] KarakAbr = L("-|AK|AmK|BK|MK|PiK|PK|GK|DK");
        /// <summary>
        /// No entry for Na, so callers read value - 1, and Na falls outside as "-".
        /// </summary>
        static readonly string[] KarakNames = L("Atmakaraka|Amatyakaraka|Bhratrukaraka|Matrukaraka|Pitrukaraka|Putrakaraka|Gnatikaraka|Darakaraka");
        static readonly string[] KarakEn = L("self|mind, career|siblings|mother|father|children|relatives, rivals|spouse");
        static readonly string[] KarakDe = L("Selbst|Geist, Beruf|Geschwister|Mutter|Vater|Kinder|Verwandte, Gegner|Ehepartner");
        /// <summary>
        /// Pakshbal values 0 to 6, with "-" at 0; the abbreviations below keep the same positions.
        /// </summary>
        static readonly string[] PakshbalEn = L("-|weak|medium|strong|weak (half)|medium (half)|weak (low)");
        static readonly string[] PakshbalDe = L("-|schwach|mittel|stark|schwach (halb)|mittel (halb)|schwach (gering)");
        static readonly string[] PakshbalAbrEn = L("-|Wk|Md|St|Wk½|Md½|Wk-");
        static readonly string[] PakshbalAbrDe = L("-|Sw|Mi|St|Sw½|Mi½|Sw-");
        /// <summary>
        /// No dash entry: GrahaMotionMeaningToString reads value - 1, while MotionAbr, with its "-"
        /// at 0, is read at the value itself.
        /// </summary>
        static readonly string[] Motions = L("Atichara|Chara|Sama|Manda|Mandatara|Vikala|Anuvakra|Vakra");
        static readonly string[] MotionAbr = L("-|Ac|Ch|Sa|Md|Mt|Vi|Av|Vk");
        static readonly string[] MotionEn = L("very fast|fast|average speed|slow|slower|stationary|retrograde, back in the previous raashi|retrograde");
        static readonly string[] MotionDe = L("sehr schnell|schnell|mittlere Geschwindigkeit|langsam|langsamer|stationär|rückläufig, zurück im vorigen Zeichen|rückläufig");
        /// <summary>
        /// Index 0 is empty, so value 0 shows no letter; 1 and 2 give the victor and the defeated
        /// (S and N in German).
        /// </summary>
        static readonly string[] WarAbrEn = L("|V|D");
        static readonly string[] WarAbrDe = L("|S|N");
        static readonly string[] WarEn = L("not in a graha war|victorious in a graha war|defeated in a graha war");
        static readonly string[] WarDe = L("kein Planetenkrieg|Sieger im Planetenkrieg|Verlierer im Planetenkrieg");
        /// <summary>
        /// Four entries, empty at 0 and 3, so only values 1 and 2 show an arrow.
        /// </summary>
        static readonly string[] RaisingAbr = L("|↑|↓|");
        static readonly string[] RaisingEn = L("|rising: moving towards its exaltation|falling: moving towards its debilitation|");
        static readonly string[] RaisingDe = L("|steigend: auf dem Weg zur Erhöhung|fallend: auf dem Weg zum Fall|");
        /// <summary>
        /// Stage 1 to 3, at index stage - 1.
        /// </summary>
        static readonly string[] SandhiEn = L("near the raashi border, slightly weakened|close to the raashi border, weakened|on the raashi border, powerless");
        static readonly string[] SandhiDe = L("nahe der Zeichengrenze, etwas geschwächt|dicht an der Zeichengrenze, geschwächt|auf der Zeichengrenze, kraftlos");
        /// <summary>
        /// Sixty names for the shashtiamsha numbers 1 to 60, read at Nr - 1; names such as Deva,
        /// Kala and Amrita occur more than once, so a name alone does not give the number.
        /// </summary>
        static readonly string[] Shashtiamshas = L("Ghora|Rakshasa|Deva|Kubera|Yaksha|Kinnara|Bhrashta|Kulaghna|Garala|Vahni|Maya|Purishaka|Apampati|Marutvan|Kala|Sarpa|Amrita|Indu|Mridu|Komala"
            + "|Heramba|Brahma|Vishnu|Maheshvara|Deva|Ardra|Kalinasha|Kshitisha|Kamalakara|Gulika|Mrityu|Kala|Davagni|Ghora|Yama|Kantaka|Sudha|Amrita|Purnachandra|Vishadagdha"
            + "|Kulanasha|Vamshakshaya|Utpata|Kala|Saumya|Komala|Shitala|Karaladamshtra|Chandramukhi|Pravina|Kalapavaka|Dandayudha|Nirmala|Saumya|Krura|Atishitala|Amrita|Payodhi|Bhramana|Chandrarekha");
        /// <summary>
        /// ShashtiamshNature value 0 is benefic, 1 malefic; the meanings below follow the same
        /// order.
        /// </summary>
        static readonly string[] ShashtiNatureEn = L("benefic|malefic");
        static readonly string[] ShashtiNatureDe = L("wohltätig|übeltätig");
        static readonly string[] ShashtiMeaningEn = L("benefic shashtiamsha: supports the results of the graha|malefic shashtiamsha: spoils the results of the graha");
        static readonly string[] ShashtiMeaningDe = L("wohltätiges Shashtiamsha: stützt die Ergebnisse des Graha|übeltätiges Shashtiamsha: verdirbt die Ergebnisse des Graha");
        /// <summary>
        /// In the order of VargottamaMarks, so a mark's position there picks the text; a mark not
        /// in that string gives "".
        /// </summary>
        static readonly string[] VargottamaEn = L("Vargottama: the same raashi as in the raashi chart|own raashi in this varga|exalted in this varga|debilitated in this varga");
        static readonly string[] VargottamaDe = L("Vargottama: dasselbe Zeichen wie im Geburtshoroskop|eigenes Zeichen in diesem Varga|erhöht in diesem Varga|im Fall in diesem Varga");
        // Dashavarga-Yogas nach der Zahl guter Vargas, ab 2
        static readonly string[] DashvargaYogas = L("Parijata|Uttama|Gopura|Simhasana|Paravata|Devaloka|Brahmaloka|Airavata|Shridhama");
        /// <summary>
        /// The five causes in the order of DashvargaCancelCodes, then "no cancellation" at index 5,
        /// used when no letter matches.
        /// </summary>
        static readonly string[] DashvargaCancelEn = L("combust|defeated in a graha war|debilitated|in an enemy's raashi|in a dusthana (6, 8, 12)|no cancellation");
        static readonly string[] DashvargaCancelDe = L("verbrannt|im Planetenkrieg besiegt|im Fall|im Zeichen eines Feindes|in einem Dusthana (6, 8, 12)|keine Aufhebung");
        /// <summary>
        /// 0 active, 1 cancelled, chosen by the bool Cancel.
        /// </summary>
        static readonly string[] CancelStatusEn = L("active|cancelled");
        static readonly string[] CancelStatusDe = L("wirksam|aufgehoben");
        /// <summary>
        /// Nine texts in the order of FunctionalLordshipCodes and of FunctionalLordshipMeaning.
        /// </summary>
        static readonly string[] LordshipEn = L("Yogakaraka: rules a kendra and a trikona|neutral|Maraka: lord of 2 or 7|takes on the results of its associates|Shubha: functional benefic|Paapa: functional malefic|with malefic quality|with yogakaraka quality|with maraka quality");
        static readonly string[] LordshipDe = L("Yogakaraka: beherrscht ein Kendra und ein Trikona|neutral|Maraka: Herr von 2 oder 7|übernimmt die Ergebnisse seiner Begleiter|Shubha: funktional wohltätig|Paapa: funktional übeltätig|mit übeltätiger Eigenschaft|mit Yogakaraka-Eigenschaft|mit Maraka-Eigenschaft");
        /// <summary>
        /// Nine texts in the order of SambandhaCodes.
        /// </summary>
        static readonly string[] SambandhaEn = L("Yuti: conjunction|applying sambandha|separating sambandha|Parivartana yoga: exchange of raashis|mutual parivartana yoga|separating drishti|applying drishti|separating negative drishti|applying negative drishti");
        static readonly string[] SambandhaDe = L("Yuti: Konjunktion|zunehmender Sambandha|abnehmender Sambandha|Parivartana-Yoga: Tausch der Zeichen|gegenseitiger Parivartana-Yoga|abnehmende Drishti|zunehmende Drishti|abnehmende negative Drishti|zunehmende negative Drishti");
        /// <summary>
        /// 0 "-", then friend, enemy and neutral at 1 to 3.
        /// </summary>
        static readonly string[] FriendshipEn = L("-|friend|enemy|neutral");
        static readonly string[] FriendshipDe = L("-|Freund|Feind|neutral");
        /// <summary>
        /// 0 No, 1 Yes.
        /// </summary>
        static readonly string[] YesNoEn = L("No|Yes");
        static readonly string[] YesNoDe = L("Nein|Ja");
        /// <summary>
        /// Same order as the five percentages that StrongShadbalPartsToString lists.
        /// </summary>
        static readonly string[] ShadbalParts = L("Sthana bala|Dig bala|Kala bala|Cheshta bala|Ayana bala");
        /// <summary>
        /// GenderType values 0 to 3; Undefined shares Unknown's text.
        /// </summary>
        static readonly string[] GenderEn = L("neutral|male|female|unknown");
        static readonly string[] GenderDe = L("neutral|männlich|weiblich|unbekannt");
        /// <summary>
        /// DayOfWeek order, from Sunday 0 Ravivara to Saturday 6 Shanivara.
        /// </summary>
        static readonly string[] VaraSa = L("Ravivara|Somavara|Mangalavara|Budhavara|Guruvara|Shukravara|Shanivara");
        /// <summary>
        /// Sixteen names: the fourteen shared by both halves, then Purnima at 14 and Amavasya at
        /// 15.
        /// </summary>
        static readonly string[] Tithis = L("Pratipada|Dvitiya|Tritiya|Chaturthi|Panchami|Shashthi|Saptami|Ashtami|Navami|Dashami|Ekadashi|Dvadashi|Trayodashi|Chaturdashi|Purnima|Amavasya");
        /// <summary>
        /// The group of tithi t is (t - 1) % 5: tithis 1, 6 and 11 are Nanda, and 5, 10 and 15 are
        /// Purna.
        /// </summary>
        static readonly string[] TithiGroupEn = L("Nanda (joyful)|Bhadra (auspicious)|Jaya (victorious)|Rikta (empty)|Purna (full)");
        static readonly string[] TithiGroupDe = L("Nanda (freudvoll)|Bhadra (glückverheißend)|Jaya (siegreich)|Rikta (leer)|Purna (voll)");
        /// <summary>
        /// Yogas 1 to 27 index directly; 0 gives "-".
        /// </summary>
        static readonly string[] Yogas = L("-|Vishkambha|Priti|Ayushman|Saubhagya|Shobhana|Atiganda|Sukarma|Dhriti|Shula|Ganda|Vriddhi|Dhruva|Vyaghata|Harshana|Vajra|Siddhi|Vyatipata|Variyan|Parigha|Shiva|Siddha|Sadhya|Shubha|Shukla|Brahma|Indra|Vaidhriti");
        /// <summary>
        /// Seven movable karanas at 0 to 6, then Shakuni, Chatushpada and Naga at 7 to 9 and
        /// Kimstughna at 10; KaranToString maps the numbers 1 to 60 onto these.
        /// </summary>
        static readonly string[] Karanas = L("Bava|Balava|Kaulava|Taitila|Gara|Vanija|Vishti|Shakuni|Chatushpada|Naga|Kimstughna");
        /// <summary>
        /// Taras 1 to 9 in counting order; TarabalaToString folds the counts 10 to 27 onto them.
        /// </summary>
        static readonly string[] TaraEn = L("Janma (birth, mixed)|Sampat (wealth, good)|Vipat (danger, bad)|Kshema (well-being, good)|Pratyari (obstacles, bad)|Sadhana (achievement, good)|Naidhana (destruction, very bad)|Mitra (friend, good)|Parama Mitra (best friend, very good)");
        static readonly string[] TaraDe = L("Janma (Geburt, gemischt)|Sampat (Wohlstand, gut)|Vipat (Gefahr, schlecht)|Kshema (Wohlergehen, gut)|Pratyari (Hindernisse, schlecht)|Sadhana (Erfolg, gut)|Naidhana (Zerstörung, sehr schlecht)|Mitra (Freund, gut)|Parama Mitra (bester Freund, sehr gut)");
        /// <summary>
        /// Index 0 is empty, then the depths from 1 MD to 5 PrD.
        /// </summary>
        static readonly string[] DashaLevels = L("|MD|AD|PD|SD|PrD");
        static readonly string[] EclipseEn = L("Solar eclipse|Lunar eclipse");
        static readonly string[] EclipseDe = L("Sonnenfinsternis|Mondfinsternis");
        /// <summary>
        /// Checked in this order; the first kind that shares a bit with the flags wins, and its
        /// position picks the style text.
        /// </summary>
        static readonly swEphem.se_EclipseCodes[] EclipseKinds = { swEphem.se_EclipseCodes.SE_ECL_ANNULAR_TOTAL, swEphem.se_EclipseCodes.SE_ECL_TOTAL, swEphem.se_EclipseCodes.SE_ECL_ANNULAR, swEphem.se_EclipseCodes.SE_ECL_PARTIAL, swEphem.se_EclipseCodes.SE_ECL_PENUMBRAL };
        /// <summary>
        /// One more entry than EclipseKinds: index 5 for flags that match no kind.
        /// </summary>
        static readonly string[] EclipseStyleEn = L("annular-total|total|annular|partial|penumbral|not visible");
        static readonly string[] EclipseStyleDe = L("ringförmig-total|total|ringförmig|partiell|Halbschatten|nicht sichtbar");
        /// <summary>
        /// 0 solar year, 1 lunar year.
        /// </summary>
        static readonly string[] VarshphalEn = L("Solar year|Lunar year");
        static readonly string[] VarshphalDe = L("Sonnenjahr|Mondjahr");
        // Swarank: der eigene Rang des Klienten, nach dem Yogas gewichtet werden; je Wert Text und Beschreibung
        static readonly string[] SwarankEn = L("-|Not set|Very high|Leading position: ruler, head of a large enterprise|High|Elevated position: executive, high official|Middle|Middle position: skilled work, own small business|Simple|Simple circumstances");
        /// <summary>
        /// A text and a description per Swarank value, the English table above in the same layout;
        /// GetSwarank reads them two at a time.
        /// </summary>
        static readonly string[] SwarankDe = L("-|Nicht festgelegt|Sehr hoch|Führende Stellung: Herrscher, Leiter eines großen Unternehmens|Hoch|Gehobene Stellung: leitender Angestellter, hoher Beamter|Mittel|Mittlere Stellung: Facharbeit, eigenes kleines Geschäft|Einfach|Einfache Verhältnisse");
        // Spaltentitel: 1..48 WhiteListTable, 49 Planetenkrieg, 50 Geburtsdatum, 51.. Classes.ListCaption (100..)
        static readonly string[] CaptionEn = L("|Graha|Raashi|Position in the raashi (↑ rising, ↓ falling)|Motion; for the Moon its paksha bala|Sandhi: closeness to the raashi border|Raashi in the navamsha (D9), with vargottama mark|Raashi in the shashtiamsha (D60), with vargottama mark"
            + "|Nakshatra number and paada|Nakshatra|Lord of the nakshatra|Chara karaka|Avastha 3: awake, asleep, dreaming|Avastha 5: the age of the graha|Avastha 6: Lajjita, Garvita, Kshudhita, Trushita, Mudita, Kshobhita"
            + "|Avastha 9 (Deeptadi), with the number of neecha bhanga yogas|Avastha 12 (Shayanadi), with its effect|Vikala and Kopa|Rank: the dignity of the graha|Comparable shadbala in percent, with the number of strong parts|Total vimshopaka bala|Functional lordship"
            + "|Shashtiamsha|Nature of the shashtiamsha|Number of the shashtiamsha (1-60)|Raashi of the shashtiamsha|Lord of the trimshamsha|Rashmi: rays of the graha|Argala|Rekhas: ashtakavarga points"
            + "|Bhavas the graha rules|Number of good vargas in the dashavarga|Dashavarga yoga|Status of the yoga|Reasons of the cancellation|Number of vargottama positions|Ishta and kashta phala|Mark: vargottama in the navamsha as well"
            + "|Bhava|Benefic argala|Malefic argala|Cancellation of the argala (virodha argala)|Argala onto the bhava|Argala onto the lord of the bhava|Total argala|Lord of the bhava|Bhava bala in rupas|Comparable bhava bala|Sambandha: relations between the grahas"
            + "|Graha war (Yuddha)|Birth|Paksha bala|Motion");
        /// <summary>
        /// The same 53 entries as CaptionEn: 0 is empty, 1 to 48 are the table columns, 49 Graha
        /// war, 50 Birth, 51 Paksha bala and 52 Motion.
        /// </summary>
        static readonly string[] CaptionDe = L("|Graha|Raashi|Position im Raashi (↑ steigend, ↓ fallend)|Bewegung; beim Mond seine Paksha-Bala|Sandhi: Nähe zur Zeichengrenze|Raashi im Navamsha (D9), mit Vargottama-Zeichen|Raashi im Shashtiamsha (D60), mit Vargottama-Zeichen"
            + "|Nummer und Paada des Nakshatra|Nakshatra|Herr des Nakshatra|Chara-Karaka|Avastha 3: wach, schlafend, träumend|Avastha 5: das Alter des Graha|Avastha 6: Lajjita, Garvita, Kshudhita, Trushita, Mudita, Kshobhita"
            + "|Avastha 9 (Deeptadi), mit der Zahl der Neecha-Bhanga-Yogas|Avastha 12 (Shayanadi), mit ihrer Wirkung|Vikala und Kopa|Rang: die Würde des Graha|Vergleichbare Shadbala in Prozent, mit der Zahl der starken Anteile|Gesamte Vimshopaka-Bala|Funktionale Herrschaft"
            + "|Shashtiamsha|Natur des Shashtiamsha|Nummer des Shashtiamsha (1-60)|Raashi des Shashtiamsha|Herr des Trimshamsha|Rashmi: Strahlen des Graha|Argala|Rekhas: Ashtakavarga-Punkte"
            + "|Bhavas, die der Graha beherrscht|Zahl der guten Vargas im Dashavarga|Dashavarga-Yoga|Status des Yoga|Gründe der Aufhebung|Zahl der Vargottama-Stellungen|Ishta- und Kashta-Phala|Zeichen: auch im Navamsha vargottama"
            + "|Bhava|Wohltätige Argala|Übeltätige Argala|Aufhebung der Argala (Virodha-Argala)|Argala auf das Bhava|Argala auf den Herrn des Bhava|Argala gesamt|Herr des Bhava|Bhava-Bala in Rupas|Vergleichbare Bhava-Bala|Sambandha: Beziehungen der Grahas"
            + "|Planetenkrieg (Yuddha)|Geburt|Paksha-Bala|Bewegung");
        // VedListCaption (200..): die Ids derselben Titel oben
        static readonly int[] VedCaptionIds = { 1, 2, 3, 17, 4, 5, 49, 8, 9, 10 };

        /// <summary>
        /// Splits on '|' only and keeps empty parts: "|a" gives an empty entry at 0 followed by
        /// "a", and an empty string gives one empty entry.
        /// </summary>
        static string[] L(string Table) { return Table.Split('|'); }
        static bool De { get { return Sprache == Sprachen.Deutsch; } }
        /// <summary>
        /// Returns "" for any index outside the table, negatives included, so an unknown value
        /// shows blank instead of throwing.
        /// </summary>
        static string At(string[] Table, int Index) { return Index >= 0 && Index < Table.Length ? Table[Index] : ""; }
        static string At(string[] En, string[] Ger, int Index) { return At(De ? Ger : En, Index); }
        /// <summary>
        /// Sanskrit wins over the language; German is used only when Sanskrit is false.
        /// </summary>
        static string At(string[] En, string[] Ger, string[] Sa, bool Sanskrit, int Index) { return At(Sanskrit ? Sa : De ? Ger : En, Index); }
        // Name mit Bedeutung, z.B. "Bala (infant)"; "-" für NA
        static string NameMeaning(string[] Names, string[] En, string[] Ger, int Index) { return Index >= 0 && Index < Names.Length ? Names[Index] + " (" + At(En, Ger, Index) + ")" : "-"; }
        /// <summary>
        /// Up to Length letters, fewer for a shorter name: Abr(Av5, 0, 2) gives "Ba"; an index out
        /// of range gives "-".
        /// </summary>
        static string Abr(string[] Names, int Index, int Length) { return Index >= 0 && Index < Names.Length ? Names[Index].Substring(0, Math.Min(Length, Names[Index].Length)) : "-"; }
        /// <summary>
        /// Keeps the first letter and lowers the rest: "ABC" gives "Abc"; an empty code throws.
        /// </summary>
        static string Title(string Code) { return Code.Substring(0, 1) + Code.Substring(1).ToLower(); }
        // Die Bedeutungen der Buchstaben von Codes, die in Text stehen, je Zeile eine
        static string Decode(string Text, string Codes, string[] En, string[] Ger)
        {
            // Each letter of Text that occurs in Codes adds its text on a line, in Text's order;
            // other letters are skipped, matching is case-sensitive, and null gives "". With
            // FunctionalLordshipCodes, "Yp" gives the Yogakaraka text followed by "with malefic
            // quality".
            return string.Join("\n", (Text ?? "").Select(c => Codes.IndexOf(c)).Where(i => i >= 0).Select(i => At(En, Ger, i)));
        }

        /// <summary>
        /// Ids below 100 index directly, and ids from 100 up move down by 49: 100 gives index 51,
        /// "Paksha bala", and 101 gives "Motion".
        /// </summary>
        public static string ListCaptionToString(int Caption) { return At(CaptionEn, CaptionDe, Caption >= 100 ? Caption - 49 : Caption); }
        /// <summary>
        /// VedCaptionIds holds a caption id for each VedListCaption from 200 on: GrahaWars (206)
        /// gives id 49, "Graha war (Yuddha)".
        /// </summary>
        public static string ListCaptionToString(VedListCaption Caption) { return ListCaptionToString(VedCaptionIds[(int)Caption - (int)VedListCaption.GrahaNames]); }
        /// <summary>
        /// The ListCaption value goes through the same id mapping.
        /// </summary>
        public static string ListCaptionToString(SYMEVIOCore.Classes.ListCaption Caption) { return ListCaptionToString((int)Caption); }

        /// <summary>
        /// The name in the user's language; callers that want the Sanskrit name pass Sanskrit.
        /// </summary>
        public static string GrahaToString(Planets Graha) { return GrahaToString(Graha, false); }
        /// <summary>
        /// Sanskrit picks GrahaSa; otherwise the table of the user's language is used.
        /// </summary>
        public static string GrahaToString(Planets Graha, bool Sanskrit) { return At(GrahaEn, GrahaDe, GrahaSa, Sanskrit, (int)Graha); }
        public static string GrahaAbrToString(Planets Graha, bool Sanskrit)
        {
            int i = (int)Graha;
            // Values outside 1 to 10 use GrahaAbrRest at i - 11: 11 gives "Gk", and 0 or less
            // gives "".
            if (i < 1 || i > 10)
                return At(GrahaAbrRest, i - 11);
            // Sanskrit takes the two letters of vedSettings.GrahaCodes at 2i - 2 and title-cases
            // them; otherwise it takes the first two letters of the name in the user's language,
            // "Su" for Sun in English and "So" in German.
            return Sanskrit ? Title(vedSettings.GrahaCodes.Substring(i * 2 - 2, 2)) : GrahaToString(Graha, false).Substring(0, 2);
        }
        public static string RaashiToString(int Raashi) { return RaashiToString(Raashi, false); }
        public static string RaashiToString(int Raashi, bool Sanskrit) { return At(RaashiEn, RaashiDe, RaashiSa, Sanskrit, Raashi); }
        public static string RaashiAbrToString(int Raashi, bool Sanskrit)
        {
            // Sanskrit takes the three letters of vedSettings.Rashi3UCLst at 3r - 3, title-cased;
            // otherwise, and for raashi 0, it takes the first three letters of the English or
            // German name, so 1 gives "Ari" and 0 gives "-".
            return Sanskrit && Raashi > 0 ? Title(vedSettings.Rashi3UCLst.Substring(Raashi * 3 - 3, 3)) : Abr(De ? RaashiDe : RaashiEn, Raashi, 3);
        }
        public static string NakshatraToString(NakshatraType Nakshatra) { return At(Nakshatras, (int)Nakshatra); }
        /// <summary>
        /// The nakshatra's digit in NakShatra... read at value - 1 in NakNature, indexes the
        /// natures: Ashvini's '4' gives "light (Kshipra)". The value must be 1 to 27, as NakNature
        /// is indexed directly.
        /// </summary>
        public static string NakshatraNatureToString(NakshatraType Nakshatra) { return At(NatureEn, NatureDe, NakNature[(int)Nakshatra - 1] - '0'); }
        public static string KundaliToString(KTyp Typ)
        {
            // Adds the varga number for values up to 60: a KTyp of value 9 gets " (D9)" after its
            // name.
            return At(KundaliNames, Array.IndexOf(KTypen, Typ)) + ((int)Typ <= 60 ? " (D" + (int)Typ + ")" : "");
        }
        /// <summary>
        /// The meaning at the same KTypen position as the name.
        /// </summary>
        public static string KundaliMeaningToString(KTyp Typ) { return At(KundaliEn, KundaliDe, Array.IndexOf(KTypen, Typ)); }
        /// <summary>
        /// The dignity value indexes all three tables; UseSanskrit, not a parameter, selects
        /// Sanskrit.
        /// </summary>
        public static string DignityToString(GrahaDignity Dignity, Planets Graha) { return At(DignityEn, DignityDe, DignitySa, UseSanskrit, (int)Dignity); }
        public static string DignityAbrToString(GrahaDignity Dignity, Planets Graha) { return At(DignityAbrEn, DignityAbrDe, DignityAbrSa, UseSanskrit, (int)Dignity); }
        public static string Avastha3ToString(Avastha3 Avastha, GrahaDignity Dignity, Planets Graha)
        {
            // Name with meaning, then the dignity: Awake with Friend in English gives "Jagrat
            // (awake): friend"; NA gives only "-".
            return NameMeaning(Av3, Av3En, Av3De, (int)Avastha) + (Avastha == Avastha3.NA ? "" : ": " + DignityToString(Dignity, Graha));
        }
        /// <summary>
        /// Two letters of the Sanskrit name: "Ja", "Su" or "Sw".
        /// </summary>
        public static string Avastha3AbrToString(Avastha3 Avastha, GrahaDignity Dignity, Planets Graha) { return Abr(Av3, (int)Avastha, 2); }
        public static string Avastha5ToString(Avastha5 Avastha) { return NameMeaning(Av5, Av5En, Av5De, (int)Avastha); }
        public static string Avastha5AbrToString(Avastha5 Avastha) { return Abr(Av5, (int)Avastha, 2); }
        /// <summary>
        /// One letter, "B" for Baala; NA gives "".
        /// </summary>
        public static string Avastha5ToSymbol(Avastha5 Avastha) { return Avastha == Avastha5.NA ? "" : Abr(Av5, (int)Avastha, 1); }
        /// <summary>
        /// Avasthas[1..6] non-zero for the states that apply. Short: their names, one a line; else one letter a state, '.' if
        /// it does not apply (fixed width, for the table cell).
        /// </summary>
        public static string Avastha6ToString(sbyte[] Avasthas, bool Short)
        {
            // Avasthas is read at indexes 1 to 6, so it needs at least seven entries; index 0 is
            // not looked at.
            IEnumerable<int> states = Enumerable.Range(1, Av6.Length);
            // With states 1 and 5 set, Short gives "Lajjita (ashamed)" and "Mudita (delighted)" on
            // two lines.
            if (Short)
                return string.Join("\n", states.Where(i => Avasthas[i] != 0).Select(i => NameMeaning(Av6, Av6En, Av6De, i - 1)));
            // The same states without Short give "L...M.", one character per state.
            return string.Concat(states.Select(i => Avasthas[i] != 0 ? Av6[i - 1][0] : '.'));
        }
        /// <summary>
        /// The Avastha9 value indexes the names; NA gives "-".
        /// </summary>
        public static string Avastha9ToString(Avastha9 Avastha, Planets Graha) { return NameMeaning(Av9, Av9En, Av9De, (int)Avastha); }
        public static string Avastha9AbrToString(Avastha9 Avastha, Planets Graha) { return Abr(Av9, (int)Avastha, 2); }
        public static string Avastha9BehindertToString(bool Vikal, bool Kopa) { return Behindert(Vikal, Kopa, false); }
        public static string Avastha9BehindertShortToString(bool Vikal, bool Kopa) { return Behindert(Vikal, Kopa, true); }
        /// <summary>
        /// Vikala comes before Kopa; the short form keeps each text up to its ':' and joins them
        /// with ", ", so both flags give "Vikala, Kopa", while the long form puts one full text on
        /// each line; neither flag gives "".
        /// </summary>
        static string Behindert(bool Vikal, bool Kopa, bool Short)
        {
            List<string> l = new List<string>();
            if (Vikal) l.Add(At(BehindertEn, BehindertDe, 0));
            if (Kopa) l.Add(At(BehindertEn, BehindertDe, 1));
            return Short ? string.Join(", ", l.Select(s => s.Substring(0, s.IndexOf(':')))) : string.Join("\n", l);
        }
        /// <summary>
        /// Read at value - 1, as Avastha12 starts at 1: Shayan gives "Shayana".
        /// </summary>
        public static string Avastha12ToString(Avastha12 Avastha) { return At(Av12, (int)Avastha - 1); }
        public static string Avastha12InfoToString(Avastha12 Avastha) { return At(Av12En, Av12De, (int)Avastha - 1); }
        public static string Avastha12InfoToString(Avastha12 Avastha, Planets Graha)
        {
            // The graha name (Sanskrit as UseSanskrit says), then the effect: Sun with Nidra in
            // English gives "Sun: rest, results are held back".
            return GrahaToString(Graha, UseSanskrit) + ": " + At(Av12EffectEn, Av12EffectDe, (int)Avastha - 1);
        }
        /// <summary>
        /// The mark after the number: one sign for a medium, two for a full effect; '+' positive, '-' negative, '*' not known.
        /// </summary>
        public static string Avastha12SubStateToString(Avastha12SubState SubState, PosNeg Effect) { return new string("-+*"[(int)Effect], (int)SubState); }
        /// <summary>
        /// The meaning of a substate, from 0 "not effective" to 2 "fully effective".
        /// </summary>
        public static string Avastha12SubStateMeaningToString(Avastha12SubState SubState) { return At(EffectEn, EffectDe, (int)SubState); }
        public static string CharaKarakToString(CharaKarak Karak) { return At(KarakAbr, (int)Karak); }
        /// <summary>
        /// Read at value - 1, as KarakNames has no Na entry: Atma gives "Atmakaraka (self)", and Na
        /// gives "-".
        /// </summary>
        public static string CharaKarakMeaningToString(CharaKarak Karak) { return NameMeaning(KarakNames, KarakEn, KarakDe, (int)Karak - 1); }
        /// <summary>
        /// The abbreviation by value in the user's language, with "-" at 0.
        /// </summary>
        public static string PakshbalToString(Pakshbal Bal) { return At(PakshbalAbrEn, PakshbalAbrDe, (int)Bal); }
        public static string PakshbalMeaningToString(Pakshbal Bal) { return At(PakshbalEn, PakshbalDe, (int)Bal); }
        public static string GrahaMotionToString(GrahaMotion Motion) { return At(MotionAbr, (int)Motion); }
        /// <summary>
        /// Read at value - 1: value 1 gives "Atichara (very fast)", and 0 gives "-".
        /// </summary>
        public static string GrahaMotionMeaningToString(GrahaMotion Motion) { return NameMeaning(Motions, MotionEn, MotionDe, (int)Motion - 1); }
        /// <summary>
        /// In English, value 0 gives "", 1 gives "V" and 2 gives "D".
        /// </summary>
        public static string GrahaWarToString(GrahaWar War) { return At(WarAbrEn, WarAbrDe, (int)War); }
        public static string GrahaWarMeaningToString(GrahaWar War) { return At(WarEn, WarDe, (int)War); }
        /// <summary>
        /// An arrow for values 1 and 2, "" otherwise.
        /// </summary>
        public static string RaisingModeToString(RaisingMode Mode) { return At(RaisingAbr, (int)Mode); }
        public static string RaisingModeMeaningToString(RaisingMode Mode) { return At(RaisingEn, RaisingDe, (int)Mode); }
        /// <summary>
        /// Stage 1 to 3: the closer the graha stands to the raashi border, the higher the stage.
        /// </summary>
        public static string SandhiStageToString(int Stage) { return "S" + Stage; }
        /// <summary>
        /// Stage 2 in English gives "Sandhi 2: close to the raashi border, weakened"; a stage
        /// outside 1 to 3 keeps only "Sandhi n: ".
        /// </summary>
        public static string SandhiStageMeaningToString(int Stage) { return "Sandhi " + Stage + ": " + At(SandhiEn, SandhiDe, Stage - 1); }
        /// <summary>
        /// Item.Nr 1 to 60, read at Nr - 1.
        /// </summary>
        public static string ShashtiamshToString(GrahaShashtiamshItem Item) { return At(Shashtiamshas, Item.Nr - 1); }
        public static string ShashtiamshNatureToString(ShashtiamshNature Nature) { return At(ShashtiNatureEn, ShashtiNatureDe, (int)Nature); }
        public static string ShashtiamshNatureMeaningToString(ShashtiamshNature Nature) { return At(ShashtiMeaningEn, ShashtiMeaningDe, (int)Nature); }
        /// <summary>
        /// The mark's position in VargottamaMarks picks the text.
        /// </summary>
        public static string AmshVargottamaToString(char Mark) { return At(VargottamaEn, VargottamaDe, VargottamaMarks.IndexOf(Mark)); }
        /// <summary>
        /// Read at GoodVargas - 2: 2 gives Parijata and 10 gives Shridhama; fewer than 2 or more
        /// than 10 give "".
        /// </summary>
        public static string DashvargaYogaToString(int GoodVargas) { return At(DashvargaYogas, GoodVargas - 2); }
        /// <summary>
        /// The causes of a cancellation, one a line, from the letters of DashvargaCancelCodes in Yoga.
        /// </summary>
        public static string DashvargaYogaToString(string Yoga)
        {
            string s = Decode(Yoga, DashvargaCancelCodes, DashvargaCancelEn, DashvargaCancelDe);
            // With no known letter, as for null or "-", the text after the five causes, "no
            // cancellation", is used.
            return s.Length > 0 ? s : At(DashvargaCancelEn, DashvargaCancelDe, DashvargaCancelCodes.Length);
        }
        /// <summary>
        /// Cancel true gives "cancelled", false gives "active".
        /// </summary>
        public static string DashvargaYogaCancelToString(bool Cancel) { return At(CancelStatusEn, CancelStatusDe, Cancel ? 1 : 0); }
        /// <summary>
        /// Decodes the letters of FunctionalLordshipCodes in Lordship, one meaning per line.
        /// </summary>
        public static string FunctionalLordshipToString(string Lordship) { return Decode(Lordship, FunctionalLordshipCodes, LordshipEn, LordshipDe); }
        /// <summary>
        /// The same for SambandhaCodes; a letter outside the code string adds nothing.
        /// </summary>
        public static string SambandhaToString(string Sambandha) { return Decode(Sambandha, SambandhaCodes, SambandhaEn, SambandhaDe); }
        /// <summary>
        /// Friendship as a GrahaFriendship value.
        /// </summary>
        public static string FriendshipToString(int Friendship) { return At(FriendshipEn, FriendshipDe, Friendship); }
        /// <summary>
        /// Strength (effectivity) 0 to 2 on the scale of Avastha12SubState.
        /// </summary>
        public static string StrengthToString(int Strength) { return Avastha12SubStateMeaningToString((Avastha12SubState)Strength); }
        /// <summary>
        /// Yes or No in the user's language.
        /// </summary>
        public static string YesNoToString(bool Value) { return At(YesNoEn, YesNoDe, Value ? 1 : 0); }
        /// <summary>
        /// The parts of the shadbala that reach at least 100 percent of their requirement, one a line.
        /// </summary>
        public static string StrongShadbalPartsToString(typShadbalDetails Shadbal)
        {
            int[] p = { Shadbal.SthanBalPercent, Shadbal.DigBalPercent, Shadbal.KaalBalPercent, Shadbal.ChestaBalPercent, Shadbal.AyanaBalPercent };
            // Each part at 100 percent or more adds a line: if only Dig bala reaches it, at 120,
            // the text is "Strong parts:" with "Dig bala 120%" on the next line; with none, only
            // the heading remains.
            return (De ? "Starke Anteile:" : "Strong parts:") + string.Concat(p.Select((v, i) => v >= 100 ? "\n" + ShadbalParts[i] + " " + v + "%" : ""));
        }
        /// <summary>
        /// The gender value indexes the table, from 0 neutral to 3 unknown.
        /// </summary>
        public static string GenderToString(GenderType Gender) { return At(GenderEn, GenderDe, (int)Gender); }
        /// <summary>
        /// null gives "".
        /// </summary>
        public static string VaraToString(DayOfWeek? Vara, bool Sanskrit) { return Vara == null ? "" : WeekdayToString(Vara.Value, Sanskrit); }
        public static string WeekdayToString(DayOfWeek Day, bool Sanskrit)
        {
            // Sanskrit comes from VaraSa by DayOfWeek; otherwise it is the day name of the de-DE
            // or en-US culture, so Monday is "Montag" in German.
            return Sanskrit ? VaraSa[(int)Day] : CultureInfo.GetCultureInfo(De ? "de-DE" : "en-US").DateTimeFormat.GetDayName(Day);
        }
        /// <summary>
        /// Weekdays share the nature table: Sunday (0) gives "fixed (Dhruva)".
        /// </summary>
        public static string WeekdayInfoToString(DayOfWeek Day) { return At(NatureEn, NatureDe, (int)Day); }
        /// <summary>
        /// Tithi 1 to 30: 1 to 15 in the bright half (Shukla, 15 Purnima), 16 to 30 in the dark half (Krishna, 30 Amavasya).
        /// </summary>
        public static string TithiToString(int Tithi)
        {
            // Tithi must be 1 to 30: for 0, (Tithi - 1) % 15 is -1 in C#, which indexes the table
            // out of range.
            int i = (Tithi - 1) % 15;
            // Purnima and Amavasya carry no half: 15 gives "Purnima" and 30 gives "Amavasya",
            // while 17 gives "Krishna Dvitiya".
            return i == 14 ? Tithis[Tithi > 15 ? 15 : 14] : (Tithi > 15 ? "Krishna " : "Shukla ") + Tithis[i];
        }
        /// <summary>
        /// Sun to Rahu for the tithis 1 to 8, Sun to Saturn for 9 to 15 (each half); Rahu for Amavasya.
        /// </summary>
        public static string TithiLordToString(int Tithi) { return GrahaToString(Tithi == 30 ? Planets.Rahu : (Planets)((Tithi - 1) % 15 % 8 + 1), UseSanskrit); }
        /// <summary>
        /// Tithis 4, 9, 14, 19, 24 and 29 fall in group 3, Rikta.
        /// </summary>
        public static string TithiInfoToString(int Tithi) { return At(TithiGroupEn, TithiGroupDe, (Tithi - 1) % 5); }
        /// <summary>
        /// Yogas 1 to 27 index directly.
        /// </summary>
        public static string YogaToString(int Yoga) { return At(Yogas, Yoga); }
        /// <summary>
        /// Karana 1 to 60, the halves of the tithis of a month: 1 Kimstughna, 2 to 57 the seven movable ones in turn, 58 to
        /// 60 Shakuni, Chatushpada, Naga.
        /// </summary>
        public static string KaranToString(int Karana) { return Karanas[Karana == 1 ? 10 : Karana >= 58 ? Karana - 51 : (Karana - 2) % 7]; }
        /// <summary>
        /// Tara is the count from the birth nakshatra to the day's nakshatra, 1 to 27.
        /// </summary>
        public static string TarabalaToString(int Tara) { return At(TaraEn, TaraDe, (Tara - 1) % 9); }
        public static string TimeSpanToString(TimeSpan Span)
        {
            double d = Span.TotalDays;
            // Whole years, then whole months of the rest, then whole days, using vedSettings' year
            // and month lengths: with 365.25 and 30.4375 days, 400 days give "1y 1m 4d".
            int y = (int)(d / vedSettings.LengthOfYear);
            d -= y * vedSettings.LengthOfYear;
            int m = (int)(d / vedSettings.LengthOfMonth);
            d -= m * vedSettings.LengthOfMonth;
            return string.Format(De ? "{0}J {1}M {2}T" : "{0}y {1}m {2}d", y, m, (int)d);
        }
        /// <summary>
        /// Levels 1 MD to 5 PrD; 0 gives "".
        /// </summary>
        public static string DashaLevelToString(int Level) { return At(DashaLevels, Level); }
        /// <summary>
        /// The lords from the maha dasha down; an empty Separator gives "-" between abbreviations, " / " between names.
        /// WithLevel puts the level before each lord, e.g. "MD Ju-AD Sa".
        /// </summary>
        public static string DashaItemsToString(DashaLords Lords, string Separator, bool Abbreviated, bool WithLevel)
        {
            // Lords stays null until the dashas of a BTR combination are computed
            if (Lords == null)
                return "";
            // Only a null or empty Separator is replaced, so " " stays a space.
            if (string.IsNullOrEmpty(Separator))
                Separator = Abbreviated ? "-" : " / ";
            // The i-th lord gets level i + 1, and names and abbreviations both follow UseSanskrit:
            // Jupiter then Saturn, unabbreviated with levels in English, give "MD Jupiter / AD
            // Saturn".
            return string.Join(Separator, Lords.Lords.Select((l, i) => (WithLevel ? DashaLevelToString(i + 1) + " " : "")
                + (Abbreviated ? GrahaAbrToString(l.Graha, UseSanskrit) : GrahaToString(l.Graha, UseSanskrit))));
        }
        /// <summary>
        /// 0 solar, 1 lunar.
        /// </summary>
        public static string EclipseTypToString(EclipseTyp Typ) { return At(EclipseEn, EclipseDe, (int)Typ); }
        /// <summary>
        /// The kind of the eclipse from the flags; "not visible" when none is set (no eclipse at the place).
        /// </summary>
        public static string EclipseStyleToString(swEphem.se_EclipseCodes Style)
        {
            int i = Array.FindIndex(EclipseKinds, k => (Style & k) != 0);
            // No matching kind gives index 5, "not visible".
            return At(EclipseStyleEn, EclipseStyleDe, i < 0 ? EclipseKinds.Length : i);
        }
        public static string VarshphalModeToString(bool Lunar) { return At(VarshphalEn, VarshphalDe, Lunar ? 1 : 0); }
        public static SwarankItemCollection GetSwarank()
        {
            // Pairs make one item each: the English table gives five items, from 0 "-" with "Not
            // set" up to 4 "Simple" with "Simple circumstances".
            string[] t = De ? SwarankDe : SwarankEn;
            SwarankItemCollection c = new SwarankItemCollection();
            // Each SwarankItem gets t[2i], the index i and t[2i + 1].
            for (int i = 0; i < t.Length / 2; i++)
                c.Add(new SwarankItem(t[2 * i], i, t[2 * i + 1]));
            return c;
        }

        /// <summary>
        /// Takes a string array as a language table and marks the setter as changed; Value has only
        /// a setter, so the table is read back through StringTable.
        /// </summary>
        public class LanguageSetter
        {
            internal bool ChangedFlag = false;

            internal string[] StringTable;

            public object Value
            {
                set
                {
                    // Any other value, null included, throws InvalidOperationException.
                    if (!(value is string[]))
                        throw new InvalidOperationException("The value for Language setter must be string[]!");

                    this.StringTable = (string[])value;
                    this.ChangedFlag = true;
                }
            }

        }
    }
}
