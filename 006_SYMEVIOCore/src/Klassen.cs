using System;
using System.Collections.Generic;

namespace SYMEVIOCore
{
  /// <summary>
  /// Eine Dashakombination aus Ereignis und Zeit (Zeit marks Neubeginn ab Pratyantaralord) 
  /// </summary>
  public class BTRTimeEventCombination
  {
    internal BTREventManager Manager;
    internal int eventIndex;
    internal int timeIndex;

    internal DashaLords lordSequence;



    /// <summary>
    /// Der übergeordnete Eventmanager
    /// </summary>
    public BTREventManager Parent
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return Manager;
      }
    }

    /// <summary>
    /// Der BTREvent-Index
    /// </summary>
    public int EventIndex
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return eventIndex;
      }
    }
    /// <summary>
    /// Der BTREventTime-Index
    /// </summary>
    public int TimeIndex
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return timeIndex;
      }
    }

    /// <summary>
    /// Das dazugehörige Zeitereignis
    /// </summary>
    public TorraVex.Date.AstroDate Time
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // This resolves through Ereignis, so both EventIndex and TimeIndex must still be valid in
        // the manager's current lists. Removing items there shifts the indices and makes this
        // throw or point at another entry.
        return Ereignis.Items[TimeIndex].Time;
      }
    }

    /// <summary>
    /// Das BTREvent
    /// </summary>
    public BTREvent Ereignis
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // The pairing stores positions rather than references, so the result follows whatever
        // Manager.Items holds at this index when it is read.
        return Manager.Ereignisse[EventIndex];
      }
    }

    /// <summary>
    /// Berechnete Dasalords falls vorhanden
    /// </summary>
    public DashaLords Lords
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return lordSequence;
      }
      [System.Diagnostics.DebuggerStepThrough()]
      set
      {
        // This stays null until lords have been computed for the pairing, so callers must check
        // for null before using it.
        lordSequence = value;
      }
    }

    /// <summary>
    /// Computes the dasha lords of the combination when they are still missing; gives the range
    /// of birth times (within the manager's range) in which the dasha of level Col holds the event.
    /// </summary>
    public TorraVex.Date.AstroDateRange EnsureLordRange(int Col)
    {
      if (lordSequence == null)
        lordSequence = Manager.LordsAt(Ereignis, Time);
      string signature = lordSequence.GetSignature(Col - 1), key = Ereignis.UniqueId + ":" + signature;
      TorraVex.Date.AstroDateRange range;
      if (!Manager.RangeLookup.TryGetValue(key, out range) || !range.IsIn(Time))
      {
        Func<double, bool> same = jd => Manager.LordsAt(Ereignis, new TorraVex.Date.AstroDate(jd)).GetSignature(Col - 1) == signature;
        range = new TorraVex.Date.AstroDateRange(new TorraVex.Date.AstroDate(Edge(same, Time.JD, Manager.TotalBirthTimeRange.Begin.JD)),
          new TorraVex.Date.AstroDate(Edge(same, Time.JD, Manager.TotalBirthTimeRange.End.JD)));
        Manager.RangeLookup[key] = range;
      }
      return range;
    }

    // The last moment from Inside towards Limit at which Same still holds, by halving.
    private static double Edge(Func<double, bool> Same, double Inside, double Limit)
    {
      return Same(Limit) ? Limit : dalvinorKundali.Bisect(Same, Inside, Limit);
    }
  }

  /// <summary>
  /// Ein Dashalord: Besteht aus einem planeten ein ihm Zugeteilten Abschnitt
  /// </summary>
  public class DashaLord
  {
    internal Planets graha;
    internal double balance;

    /// <summary>
    /// Der planet
    /// </summary>
    public Planets Graha
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return graha;
      }
    }

    /// <summary>
    /// Ist true wenn es sich um einen Pratyantar handelt
    /// </summary>
    public bool SecondHalf
    {
      get
      {
        return DashaQuarter >= 4;
      }
    }

    /// <summary>
    /// Der Anteil an
    /// </summary>
    public double Balance
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return balance;
      }
    }

    /// <summary>
    /// Return the Quarter of Phalita (0 to 7)
    /// </summary>
    public int DashaQuarter
    {
      get
      {
        double FullTime;
        switch (Graha)
        {
          case Planets.Lagna: FullTime = 1; break;
          case Planets.Sun: FullTime = 6; break;
          case Planets.Moon: FullTime = 10; break;
          case Planets.Mars: FullTime = 7; break;
          case Planets.Mercury: FullTime = 17; break;
          case Planets.Jupiter: FullTime = 16; break;
          case Planets.Venus: FullTime = 20; break;
          case Planets.Saturn: FullTime = 19; break;
          case Planets.Rahu: FullTime = 18; break;
          case Planets.Ketu: FullTime = 7; break;
          default: FullTime = dalvinorDashas.MaxDashaYears; break;
        }
        if (SecondHalf)
        {
          return (int)((Balance + FullTime) / FullTime * 4 + 0.0001);
        }
        else
        {
          return (int)(Balance / FullTime * 4 + 0.0001);
        }

      }
    }


  }
  /// <summary>
  /// Klasse wird verwendet um anstatt einer Datenbankins nur eine Struktur auf Memory Basis zu haben.
  /// </summary>
  public partial class ClientDate
  {
    /// <summary>
    /// This table is static, so it is shared by every ClientDate instance.
    /// </summary>
    internal static SYMEVIOCore.DataSets.DBDefinitions.tbldatesDataTable datesTable;
    internal TorraVex.Date.AstroDate date;
    internal SYMEVIOCore.DataSets.DBDefinitions.tbldatesRow row;

    /// <summary>
    /// JD window of the ephemeris files (1800-01-01 to 2400-01-01).
    /// </summary>
    public static double StartDateJPers = 2378496.5;
    public static double EndDateJpers = 2597641.5;

    public SYMEVIOCore.DataSets.DBDefinitions.tbldatesRow Row { get { return row; } }

    /// <summary>
    /// InsertOnlyIfNotExists inserts the date unless the client has a date at the same time already.
    /// </summary>
    public void Save(TorraVex.SqlWriteMode Mode)
    {
      row.jddate = date.JD;
      if (Mode == TorraVex.SqlWriteMode.InsertOnlyIfNotExists)
      {
        TorraVex.SqlFilter f = new TorraVex.SqlFilter();
        f.Add("clientid", row.clientid, TorraVex.SqlFilterItemType.Int32);
        f.Add("jddate", row.jddate, TorraVex.SqlFilterItemType.Double);
        if (DataCmd.Item.DataPersonen.ExecQueryScalarInt("SELECT COUNT(*) FROM tbldates" + f) > 0)
          return;
        Mode = TorraVex.SqlWriteMode.Insert;
      }
      DataCmd.SaveRow(row, Mode);
    }
    public static SYMEVIOCore.DataSets.DBDefinitions.tbldatesDataTable FromClient(int ClientID) { return DataCmd.ReadTable(new SYMEVIOCore.DataSets.DBDefinitions.tbldatesDataTable(), "clientid", ClientID, "jddate"); }
    public static ClientDate FromClientBirthdate(int ClientID) { return FromRow(System.Linq.Enumerable.FirstOrDefault(FromClient(ClientID), r => r.isbirth == 1)); }
    public static ClientDate FromDateID(int DateID) { return FromRow(System.Linq.Enumerable.FirstOrDefault(DataCmd.ReadTable(new SYMEVIOCore.DataSets.DBDefinitions.tbldatesDataTable(), "dateid", DateID, ""))); }
    static ClientDate FromRow(SYMEVIOCore.DataSets.DBDefinitions.tbldatesRow Row) { return Row == null ? null : new ClientDate { row = Row, Datum = new TorraVex.Date.AstroDate(Row.jddate) }; }
    public static ClientDate FromValues(int ClientID, TorraVex.Date.AstroDate Datum, byte IsBirth) { return FromValues(ClientID, Datum, IsBirth, null); }
    public static ClientDate FromValues(int ClientID, TorraVex.Date.AstroDate Datum, int IsBirth, string Description)
    {
      ClientDate d = new ClientDate { row = datesTable.NewTypedRow(), Datum = Datum };
      d.row.clientid = ClientID;
      d.row.jddate = d.date.JD;
      d.row.isbirth = (byte)IsBirth;
      d.row.description = Description;
      return d;
    }
    public static void Delete(int DateID) { TorraVex.PersistentClass.Delete(DataCmd.Item.DataPersonen, datesTable, DateID); }
    public static void SetAsClientBirthDate(int ClientID, int DateID) { DataCmd.SetFlag("tbldates", "isbirth", "dateid", ClientID, DateID); }

    /// <summary>
    /// Den Zeitpunkt: mit bezug auf die Ephemeriden Tabelle
    /// </summary>
    public TorraVex.Date.AstroDate Datum
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return date;
      }
      [System.Diagnostics.DebuggerStepThrough()]
      set
      {
        // The accepted window is half-open: a date equal to StartDateJPers is kept, but a date
        // equal to EndDateJpers is rejected. Both bounds are compared on JD.
        if (value.JD >= StartDateJPers && value.JD < EndDateJpers)
        {
          date = value;
        }
        else
        {
          // An out-of-range value is not thrown back to the caller. The stored date becomes
          // AstroDate(0), so readers of Datum must be ready for that value instead of the one they
          // assigned.
          date = new TorraVex.Date.AstroDate(0);
          // The exception is only written to the log, never thrown, and nothing is logged while
          // RecalcOnReadOnlyDBMode is set.
          if (!torraVex.Core.General.Clp.RecalcOnReadOnlyDBMode)
            LogfileLib.MLogfile.LogException(new Exception(string.Format(@"Error in EPHE-File: The Date {0} is out of range (epehmeriden) !", value.ToDateTimeString())));
        }
      }
    }
  }
  /// <summary>
  /// Beschreibt ein DashaNode
  /// </summary>
  public class DashaNode : TorraVex.IExtComparer<DashaNode, TorraVex.Date.AstroDate>
  {
    internal dalvinorDashas calculator;
    internal DashaNode parent;
    internal List<DashaNode> nodes;
    internal Planets graha;
    /// <summary>
    /// Beginn des DashaNodes
    /// </summary>
    internal TorraVex.Date.AstroDate begin;
    /// <summary>
    /// Ende des DashaNodes ( nur für display edzweck)
    /// </summary>
    internal TorraVex.Date.AstroDate displayDate;
    /// <summary>
    /// Tatsächliche Dauer des DashaNodes
    /// </summary>
    internal double duration;
    internal TimeSpan displayDuration;
    /// <summary>
    /// Tiefe des DashaNodes
    /// </summary>
    internal int level;

    /// <summary>
    /// 0 when the date lies in the node's range (begin included, end excluded), -1 when the node
    /// lies before the date, 1 when after it.
    /// </summary>
    public int Compare(DashaNode x, TorraVex.Date.AstroDate y)
    {
      if (y < x.Begin)
        return 1;
      return y < x.Range.End ? 0 : -1;
    }
    /// <summary>
    /// Der zugehörige DashaCalculator
    /// </summary>
    public dalvinorDashas Calculator
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return calculator;
      }
    }

    /// <summary>
    /// Der übergeordnete DashaNode ( nicht null wenn Pratyantara)
    /// </summary>
    public DashaNode Parent
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return parent;
      }
    }

    /// <summary>
    /// Liste der DashaNodes (nicht null wenn Antaralevel)
    /// </summary>
    public List<DashaNode> Nodes
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return nodes;
      }
    }
    /// <summary>
    /// Der Planet
    /// </summary>
    public Planets Graha
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return graha;
      }
    }

    /// <summary>
    /// Beginn des DashaNodes
    /// </summary>
    public TorraVex.Date.AstroDate Begin
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return begin;
      }
    }

    /// <summary>
    /// Ende des DashaNodes
    /// </summary>
    public TorraVex.Date.AstroDate DisplayDate
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return displayDate;
      }
    }

    /// <summary>
    /// Die DashaDuration
    /// </summary>
    public double Duration
    {
      get
      {
        return duration;
      }
    }
    /// <summary>
    /// Die Display TimeSpan
    /// </summary>
    public TimeSpan DisplayDuration
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return displayDuration;
      }
    }
    /// <summary>
    /// Der echte DatumBereich
    /// </summary>
    public TorraVex.Date.AstroDateRange Range
    {
      get
      {
        // The end is computed from the exact Duration, not from displayDate. For example, a Begin
        // of 2450000.0 with a Duration of 365.25 gives an end of 2450365.25, even when DisplayDate
        // shows a different end.
        return new TorraVex.Date.AstroDateRange(Begin, new TorraVex.Date.AstroDate(Begin.JD + Duration));
      }
    }

    /// <summary>
    /// Der Darzustellende Datumsbereich
    /// </summary>
    // Open computes the sub-periods (an empty list is a closed node); nodes of the calculator's MaxLevel have none.
    public void Open() { if (nodes.Count == 0 && level < calculator.MaxDashaLevel) calculator.AddNodes(this); }
    public void Close() { nodes.Clear(); }
    public void OpenLevel(int Level) { OpenDateRange(calculator.StartDate, calculator.EndDate, Level); }
    public void OpenDateRange(TorraVex.Date.AstroDate Begin, TorraVex.Date.AstroDate End, int Level)
    {
      foreach (DashaNode n in nodes)
        if (n.level < Level && n.begin <= End && n.Range.End > Begin)
        {
          n.Open();
          n.OpenDateRange(Begin, End, Level);
        }
    }
    /// <summary>
    /// Opens the path down to the deepest node holding Date and returns that node; the opened
    /// nodes are added to Path when it is given.
    /// </summary>
    public DashaNode OpenDate(TorraVex.Date.AstroDate Date, List<DashaNode> Path)
    {
      DashaNode n = nodes.Find(x => Compare(x, Date) == 0);
      if (n == null)
        return null;
      Path?.Add(n);
      n.Open();
      return n.OpenDate(Date, Path) ?? n;
    }
    /// <summary>
    /// The node holding Date, else the one before it (the first when Date lies before all). Open: only the opened
    /// nodes are searched, as the tree shows them; false opens closed nodes down to MaxLevel. Deepest goes down the levels.
    /// </summary>
    public DashaNode FindNearestDate(TorraVex.Date.AstroDate Date, bool Open, bool Deepest)
    {
      if (nodes.Count == 0)
        return null;
      DashaNode n = nodes[Math.Max(0, TorraVex.ExtensionList.FindNearestInSortedListEx(nodes, Date))];
      if (!Open)
        n.Open();
      return Deepest ? n.FindNearestDate(Date, Open, true) ?? n : n;
    }
    /// <summary>
    /// Opens the first path whose lords are Lords[Level..] and returns its last node, null when there is none.
    /// </summary>
    public DashaNode FindGrahaCombinationRec(Planets[] Lords, int Level)
    {
      foreach (DashaNode n in nodes)
      {
        if (n.graha != Lords[Level])
          continue;
        if (Level == Lords.Length - 1)
          return n;
        n.Open();
        DashaNode r = n.FindGrahaCombinationRec(Lords, Level + 1);
        if (r != null)
          return r;
        n.Close();
      }
      return null;
    }
    public List<DashaNode> FlattenTree(int FromLevel) { return FlattenTree(FromLevel, int.MaxValue, true); }
    public List<DashaNode> FlattenTree(int FromLevel, int ToLevel) { return FlattenTree(FromLevel, ToLevel, true); }
    /// <summary>
    /// The nodes of the levels FromLevel to ToLevel in date order; OpenedOnly false opens the closed nodes above ToLevel.
    /// </summary>
    public List<DashaNode> FlattenTree(int FromLevel, int ToLevel, bool OpenedOnly)
    {
      List<DashaNode> l = new List<DashaNode>();
      foreach (DashaNode n in nodes)
      {
        if (n.level >= FromLevel && n.level <= ToLevel)
          l.Add(n);
        if (n.level >= ToLevel)
          continue;
        if (!OpenedOnly)
          n.Open();
        l.AddRange(n.FlattenTree(FromLevel, ToLevel, OpenedOnly));
      }
      return l;
    }
    /// <summary>
    /// The lords from the maha dasha down to this node, e.g. "Sa-Me-Ke".
    /// </summary>
    public string GetLords(TorraVex.Date.AstroDate Birth)
    {
      List<DashaLord> l = new List<DashaLord>();
      for (DashaNode n = this; n.level > 0; n = n.parent)
        l.Insert(0, new DashaLord { graha = n.graha });
      return vedStrings.DashaItemsToString(new DashaLords { lords = l.ToArray() }, "", true, false);
    }
    public override string ToString()
    {
      return vedStrings.GrahaToString(graha, vedStrings.UseSanskrit) + " " + DisplayDate.ToDateString() + " (" + vedStrings.TimeSpanToString(DisplayDuration) + ")";
    }

    public TorraVex.Date.AstroDateRange DisplayRange
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // This range ends at displayDate, so it can differ from Range. Use Range for any
        // calculation.
        return new TorraVex.Date.AstroDateRange(Begin, DisplayDate);
      }
    }
    /// <summary>
    /// Tiefe des DashaNodes. Beginnt bei 1
    /// </summary>
    [System.ComponentModel.Description("Tiefe des DashaNodes. Beginnt bei 1")]
    public int Level
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return level;
      }
    }
  }

  /// <summary>
  /// Ein Feld von DashaLord
  /// </summary>
  public class DashaLords
  {
    internal DashaLord[] lords;
    /// <summary>
    /// Über den Index des DashaLords
    /// </summary>
    /// <param name="Index"></param>
    /// <returns></returns>
    public DashaLord this[int Index]
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // There is no bounds check here. An index outside the lords array throws
        // IndexOutOfRangeException, and a null array throws NullReferenceException.
        return lords[Index];
      }
    }

    /// <summary>
    /// Ein Feld von Dashalords
    /// </summary>
    public DashaLord[] Lords
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // This returns the internal array itself, so changes made by callers affect this instance.
        return lords;
      }
    }

    /// <summary>
    /// The index of the lord that is Graha, or null when none is.
    /// </summary>
    public int? GetGrahaIndex(Planets Graha)
    {
      int i = Array.FindIndex(lords, l => l.Graha == Graha);
      return i < 0 ? (int?)null : i;
    }

    /// <summary>
    /// The lords from the maha dasha down to index Level, e.g. "5-2-9": equal for the same dasha.
    /// </summary>
    public string GetSignature(int Level)
    {
      string[] s = new string[Level + 1];
      for (int i = 0; i <= Level; i++)
        s[i] = ((int)lords[i].Graha).ToString();
      return string.Join("-", s);
    }
  }
  /// <summary>
  /// Strukture der Dashaplaneten 
  /// </summary>
  public struct DashaPlanetArray
  {
    internal Planets[] planets;

    /// <summary>
    /// Einen Stringkonvertierungsprozess 
    /// </summary>
    internal static TorraVex.ExtensionArray.ConvertToStringProc<Planets> converter;

    /// <summary>
    /// Eine Liste der Grahalords
    /// </summary>
    public Planets[] Lords
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // This returns the internal array itself. Because the struct copies only the reference,
        // copies of the struct share the same array.
        return planets;
      }
    }

  }

  /// <summary>
  /// Datenzugriff über MSSQLCE
  /// </summary>
  public class DataCmd
  {
    internal static DataCmd instance;

    internal TorvoNo.SqlCeDataManager personenStore;
    internal TorvoNo.SqlCeDataManager atlasStore;
    internal TorvoNo.SqlCeDataManager stringsStore;
    internal Atlas atlas;

    /// <summary>
    /// Bekommt eine Refernz auf diese Klasse
    /// </summary>
    public static DataCmd Item
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // This returns null until the static instance has been assigned, so every data access goes
        // through this single shared object.
        return instance;
      }
    }
    /// <summary>
    /// Bekommt eine Referenz auf die Personendaten (Dashaliste, Planeten, Dashalords etc)
    /// </summary>
    public TorvoNo.SqlCeDataManager DataPersonen
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // Persons, atlas and strings are held in three separate stores, and each getter returns
        // its own manager.
        return personenStore;
      }
    }
    /// <summary>
    /// Bekommt eine Referenz auf die Atlasdaten (DST, Ortsbezeichungen etc.)
    /// </summary>
    public TorvoNo.SqlCeDataManager DataAtlas
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return atlasStore;
      }
    }
    /// <summary>
    /// Bekommt eine Referenz auf die Stringkonfiguration (HexaFortunaRules)
    /// </summary>
    public TorvoNo.SqlCeDataManager DataStrings 
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        return stringsStore;
      }
    }


    /// <summary>
    /// Bekommt eine Refernz auf die Ortsdaten (die gerade von der Datenbank eingelesen wurden)
    /// </summary>
    public Atlas Atlas
    {
      [System.Diagnostics.DebuggerStepThrough()]
      get
      {
        // This returns the atlas currently loaded, not a fresh read from DataAtlas.
        return atlas;
      }
    }

    /// <summary>
    /// The client list columns: client, birth date, birth place and folder (caption).
    /// </summary>
    const string ClientList = "SELECT c.id, c.lastname, c.firstname, c.gender, d.jddate, p.city, p.country, p.isusercity, c.nodeid, n.caption FROM tblclients c"
      + " LEFT JOIN tbldates d ON d.clientid = c.id AND d.isbirth = 1 LEFT JOIN tblpositions p ON p.clientid = c.id AND p.isbirth = 1"
      + " LEFT JOIN tblclientnodes n ON n.nodeid = c.nodeid";

    /// <summary>
    /// The clients of a folder (all for -1) whose first or last name contains NameFilter.
    /// </summary>
    public System.Data.DataTable readClients(int NodeID, string NameFilter, string OrderField)
    {
      TorraVex.SqlFilter f = new TorraVex.SqlFilter();
      if (NodeID > 0)
        f.Add("c.nodeid", NodeID, TorraVex.SqlFilterItemType.Int32);
      if (!string.IsNullOrEmpty(NameFilter))
      {
        f.GroupBegin();
        f.Add("c.lastname", NameFilter, TorraVex.SqlFilterItemType.String, TorraVex.SqlMathConnector.LikeBeginEnd);
        f.Or();
        f.Add("c.firstname", NameFilter, TorraVex.SqlFilterItemType.String, TorraVex.SqlMathConnector.LikeBeginEnd);
        f.GroupClose();
      }
      return personenStore.ExecQuery(ClientList + f + " ORDER BY " + OrderField + ", c.lastname, c.firstname");
    }
    /// <summary>
    /// The last chosen clients, the latest first.
    /// </summary>
    public System.Data.DataTable readLastClients() { return personenStore.ExecQuery(ClientList + " JOIN tbllastclients l ON l.clientid = c.id ORDER BY l.id DESC"); }
    /// <summary>
    /// Puts the client on top of the last chosen clients, which keep 20.
    /// </summary>
    public void SaveLastClients(int ClientID)
    {
      personenStore.ExecQueryNoResultWithParams("DELETE FROM tbllastclients WHERE clientid = {0}", ClientID);
      personenStore.ExecQueryNoResultWithParams("INSERT INTO tbllastclients (clientid) VALUES ({0})", ClientID);
      personenStore.ExecQueryNoResult("DELETE FROM tbllastclients WHERE id NOT IN (SELECT TOP 20 id FROM tbllastclients ORDER BY id DESC)");
    }
    public int insertClient(int? NodeID, string LastName, string FirstName, int Swarank, int Gender, int Marital, string Occupation, int BtSource, int BtRely)
    {
      TorraVex.SqlWriter w = new TorraVex.SqlWriter("tblclients");
      w.Add("lastname", LastName, TorraVex.DBMetaType.String);
      w.Add("firstname", FirstName, TorraVex.DBMetaType.String);
      w.Add("swarank", Swarank, TorraVex.DBMetaType.Int32);
      w.Add("gender", Gender, TorraVex.DBMetaType.Int32);
      w.Add("marital", Marital, TorraVex.DBMetaType.Int32);
      w.Add("occupation", Occupation, TorraVex.DBMetaType.String);
      w.Add("bt_source", BtSource, TorraVex.DBMetaType.Int32);
      w.Add("bt_rely", BtRely, TorraVex.DBMetaType.Int32);
      w.Add("nodeid", NodeID > 0 ? NodeID : null, TorraVex.DBMetaType.Int32);
      return personenStore.ExecQueryReturnInsertID(w.ToInsertSql());
    }
    /// <summary>
    /// Deletes the client with its dates, places, prashnas and BTR events.
    /// </summary>
    public void deleteClient(int ClientID)
    {
      foreach (string t in new[] { "tbldates", "tblpositions", "tblprashnas", "tblbtr", "tbllastclients" })
        personenStore.ExecQueryNoResultWithParams("DELETE FROM {0} WHERE clientid = {1}", t, ClientID);
      personenStore.ExecQueryNoResultWithParams("DELETE FROM tblclients WHERE id = {0}", ClientID);
    }
    /// <summary>
    /// Puts the client into a folder; 0 or -1 takes it out of every folder.
    /// </summary>
    public void moveClient(int ClientID, int NodeID) { SetClientFolder("id", ClientID, NodeID); }
    void SetClientFolder(string Where, int Value, int NodeID)
    {
      TorraVex.SqlWriter w = new TorraVex.SqlWriter("tblclients");
      w.Add("nodeid", NodeID > 0 ? NodeID : (int?)null, TorraVex.DBMetaType.Int32);
      w.Filter.Add(Where, Value, TorraVex.SqlFilterItemType.Int32);
      personenStore.ExecQueryNoResult(w.ToUpdateSql());
    }
    /// <summary>
    /// The folders, every parent before its children (parentid 0 = top level).
    /// </summary>
    public System.Data.DataTable readClientNodes()
    {
      return personenStore.ExecQuery("WITH RECURSIVE t(nodeid, parentid, caption, description, depth) AS (SELECT nodeid, parentid, caption, description, 0 FROM tblclientnodes WHERE parentid = 0"
        + " UNION ALL SELECT n.nodeid, n.parentid, n.caption, n.description, t.depth + 1 FROM tblclientnodes n JOIN t ON n.parentid = t.nodeid)"
        + " SELECT nodeid, parentid, caption, description FROM t ORDER BY depth, caption");
    }
    public int insertClientNode(int ParentID, string Caption, string Description)
    {
      TorraVex.SqlWriter w = new TorraVex.SqlWriter("tblclientnodes");
      w.Add("parentid", ParentID, TorraVex.DBMetaType.Int32);
      w.Add("caption", Caption, TorraVex.DBMetaType.String);
      w.Add("description", Description, TorraVex.DBMetaType.String);
      return personenStore.ExecQueryReturnInsertID(w.ToInsertSql());
    }
    public void renameClientNode(int NodeID, string Caption)
    {
      TorraVex.SqlWriter w = new TorraVex.SqlWriter("tblclientnodes");
      w.Add("caption", Caption, TorraVex.DBMetaType.String);
      w.Filter.Add("nodeid", NodeID, TorraVex.SqlFilterItemType.Int32);
      personenStore.ExecQueryNoResult(w.ToUpdateSql());
    }
    public void moveClientNode(int NodeID, int NewParentID) { personenStore.ExecQueryNoResultWithParams("UPDATE tblclientnodes SET parentid = {1} WHERE nodeid = {0}", NodeID, NewParentID); }
    /// <summary>
    /// Deletes a folder; its folders and clients move to its parent.
    /// </summary>
    public void deleteClientNode(int NodeID)
    {
      int parent = personenStore.ExecQueryScalarInt(string.Format("SELECT parentid FROM tblclientnodes WHERE nodeid = {0}", NodeID)) ?? 0;
      personenStore.ExecQueryNoResultWithParams("UPDATE tblclientnodes SET parentid = {1} WHERE parentid = {0}", NodeID, parent);
      SetClientFolder("nodeid", NodeID, parent);
      personenStore.ExecQueryNoResultWithParams("DELETE FROM tblclientnodes WHERE nodeid = {0}", NodeID);
    }
    public string readClientNotizen(int ClientID) { return TorraVex.Conv.ToString(personenStore.ExecQueryScalar(string.Format("SELECT notizen FROM tblclients WHERE id = {0}", ClientID))); }
    public void setClientNotizen(int ClientID, string Text)
    {
      TorraVex.SqlWriter w = new TorraVex.SqlWriter("tblclients");
      w.Add("notizen", Text, TorraVex.DBMetaType.String);
      w.Filter.Add("id", ClientID, TorraVex.SqlFilterItemType.Int32);
      personenStore.ExecQueryNoResult(w.ToUpdateSql());
    }

    /// <summary>
    /// Writes a typed userdata row; an insert gives the row its new id. InsertOrUpdatePrioInsert updates the row when
    /// it is stored and inserts it otherwise.
    /// </summary>
    internal static void SaveRow(System.Data.DataRow Row, TorraVex.SqlWriteMode Mode)
    {
      System.Data.DataColumn key = Row.Table.PrimaryKey[0];
      if (Mode == TorraVex.SqlWriteMode.InsertOrUpdatePrioInsert)
        Mode = instance.personenStore.ExecQueryScalarInt(string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2}", Row.Table.TableName, key.ColumnName, Row[key])) > 0 ? TorraVex.SqlWriteMode.Update : TorraVex.SqlWriteMode.Insert;
      int? id = TorraVex.PersistentClass.Save(instance.personenStore, Row, Mode);
      if (id.HasValue)
        Row[key] = id.Value;
    }

    /// <summary>
    /// Fills the typed table with the rows of its userdata table where Field = Value.
    /// </summary>
    internal static T ReadTable<T>(T Table, string Field, int Value, string Order) where T : System.Data.DataTable
    {
      TorraVex.SqlFilter f = new TorraVex.SqlFilter();
      f.Add(Field, Value, TorraVex.SqlFilterItemType.Int32);
      instance.personenStore.ExecQueryTypedTable(Table, new TorraVex.SqlReader(Table.TableName, Order, f));
      return Table;
    }

    /// <summary>
    /// Sets the flag on the row ID of the client and clears it on the client's other rows.
    /// </summary>
    internal static void SetFlag(string Table, string Flag, string Key, int ClientID, int ID)
    {
      instance.personenStore.ExecQueryNoResultWithParams("UPDATE {0} SET {1} = CASE WHEN {2} = {4} THEN 1 ELSE 0 END WHERE clientid = {3}", Table, Flag, Key, ClientID, ID);
    }
  }
}
