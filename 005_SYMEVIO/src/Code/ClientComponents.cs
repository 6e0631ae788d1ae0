/*
 * Collections, a factory and window property defaults that turn a window type into its layouts and
 * parts. symevioWindowProperties maps a WindowType to a grid size, client count and caption, and
 * GetLayouts lists one LayoutType per grid cell. symevioObjectFactory turns each LayoutType or
 * PartType into a new control, or null where it has no case. SimplePartDisplayer hands one fixed
 * client and gochar flag to a part.
 */
using System;
using System.Collections.Generic;
using SYMEVIO.Components;
using SYMEVIOCore;
using LanmeVel;
using TorraVex.Xml;
using System.Windows.Forms;

namespace SYMEVIO.Code
{
	/// <summary>
	/// Auflistung aller Parts, die in einem Layout angezeigt werden
	/// </summary>
	public class symevioPartsCollection : List<symevioPart>
	{
		/// <summary>
		/// Stamps the primary flag and parent layout on the part before storing it; the plain
		/// List.Add overload leaves both unchanged.
		/// </summary>
		public void Add (symevioPart Part, IPartDisplayer Parent, bool IsPrimary)
		{
			Part.IsPrimaryPart = IsPrimary;
			Part.ParentLayout = Parent;
			Add (Part);
		}

		/// <summary>
		/// Informiert darüber, ob mindestens ein Part vom angegebenen PartTyp enthalten ist.
		/// </summary>
		/// <param name="Typ">Der zu prüfende PartTyp</param>
		/// <param name="CheckNonPrimaryOnly">Wenn True: berücksichtige nur die Parts, die nicht primär sind (d.h. implizit dargestellt werden)</param>
		public bool HasPartType (PartType Typ, bool CheckNonPrimaryOnly)
		{
			foreach (symevioPart p in this)
			{
				if (p.Typ == Typ)
				{
					// With CheckNonPrimaryOnly false any part of the type matches; with it true
					// only a part added with IsPrimary false counts, so a type present only as a
					// primary part yields false.
					if (!CheckNonPrimaryOnly || (CheckNonPrimaryOnly && (!p.IsPrimaryPart)))
						return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Auflistung aller Layouts, die in einem Window angezeigt werde.
	/// </summary>
	public class symevioLayoutsCollection : List<symevioLayout>
	{
	}


	public class symevioWindowCollection : List<symevioWindow>
	{
	}

	/// <summary>
	/// Static class for instantiating Window objects and Layout objects.
	/// </summary>
	public static class symevioObjectFactory
	{
		/// <summary>
		/// Returns a new Layout object of the alleged type.
		/// </summary>
		public static symevioLayout CreateLayout (LayoutType Typ)
		{
			// Each call builds a new layout instance; LayoutType.Space has no case and returns
			// null, as does any value outside the listed cases.
			switch (Typ)
			{
				case LayoutType.Client2:
					return new Layouts.Client2 ();
				case LayoutType.Client3:
					return new Layouts.Client3 ();
				case LayoutType.Client4:
					return new Layouts.Client4 ();
				case LayoutType.Client6:
					return new Layouts.Client6 ();
				case LayoutType.Shadbala:
					return new Layouts.ClientShadbala ();
				case LayoutType.Standard:
					return new Layouts.ClientStandard ();
				case LayoutType.SinglePart:
					return new Layouts.SinglePart ();
				case LayoutType.BTR:
					return new Layouts.BTR ();
				case LayoutType.TimePlanner:
					return new Layouts.layoutTimePlanner ();
				case LayoutType.GocharDashaBarometer:
					return new Layouts.GocharDashaBarometer ();
			}
			return null;
		}

		/// <summary>
		/// Erstellt anhand des angegeben PartTyp ein Part.
		/// </summary>
		public static symevioPart CreatePart (PartType Typ)
		{
			// WhiteList, BrownList, HoraTable and TrimshamshTable all yield a WhiteListUC
			// instance; SmallGochar, ClientPanel and any unlisted value fall through to null.
			switch (Typ)
			{
				case PartType.Dashas:
					return new Parts.DashasUC ();
				case PartType.Gochar:
					return new Parts.GocharUC ();
				case PartType.Kundali:
					return new Parts.KundaliUC ();
				case PartType.Shadbala:
					return new Parts.ShadbalDetailsUC ();
				case PartType.WhiteList:
					return new Parts.WhiteListUC ();
				case PartType.BrownList:
					return new Parts.WhiteListUC ();
				case PartType.HoraTable:
					return new Parts.WhiteListUC ();
				case PartType.TrimshamshTable:
					return new Parts.WhiteListUC ();
				case PartType.Prashna:
					return new Parts.PrashnaUC ();
				case PartType.ClientInfo:
					return new Parts.ClientInfoUC ();
				case PartType.Varshphal:
					return new Parts.VarshphalUC ();
				case PartType.BTR:
					return new Parts.BtrUC ();
				case PartType.DateOptimizer:
					return new Parts.DateOptimizerUC ();
				case PartType.TimePlanner:
					return new Parts.TimePlannerUC ();
				case PartType.GocharDashaBarometer:
					return new Parts.GocharDashaBarometerUC ();
			}
			return null;
		}
	}



	/// <summary>
	/// A struct containing the properties of a window.
	/// </summary>
	public struct symevioWindowProperties
	{
		public WindowType Typ;
		public string     Caption;
		public int        ClientsCount;
		public int        Rows;
		public int        Columns;
		public float[]    RowGroessen;
		public float[]    ColumnGroessen;

		/// <summary>
		/// Erstellt eine PropertyWindow-Struktur entspr. der alleged WindowType
		/// </summary>
		public symevioWindowProperties (WindowType Typ)
		{
			this.Typ = Typ;
			Caption = "";
			Rows = 1;
			Columns = 1;
			RowGroessen = null;
			ColumnGroessen = null;
			// Rows and Columns start at 1 and the size arrays at null, so each case sets only what
			// differs; an unlisted WindowType throws with the localized error message.
			switch (Typ)
			{
				case WindowType.Client:
					ClientsCount = 1;
					Caption = Lang.Title1Person;
					break;
				case WindowType.MultiClient:
					ClientsCount = 2;
					Columns = 2;
					Caption = Lang.Title2Persons;
					break;
				case WindowType.Multi3Client:
					ClientsCount = 3;
					Columns = 3;
					Caption = Lang.Title3Persons;
					break;
				case WindowType.Multi4Client:
					ClientsCount = 4;
					// Four clients occupy a 2 by 3 grid: the two rows get equal sizes, the third
					// column is the widest, and GetLayouts fills the two spare cells with Space
					// entries.
					RowGroessen = new float[] { 50, 50 };
					ColumnGroessen = new float[] { 30, 30, 40 };
					Rows = 2;
					Columns = 3;
					Caption = Lang.Title4Persons;
					break;
				case WindowType.Multi6Client:
					ClientsCount = 6;
					Rows = 2;
					Columns = 3;
					Caption = Lang.Title6Persons;
					break;
				case WindowType.BTR:
					ClientsCount = 1;
					Columns = 1;
					Caption = Lang.TitleBTR;
					break;
				case WindowType.TimePlanner:
					ClientsCount = 1;
					Columns = 1;
					Caption = Lang.TitleTimeOptimizer;
					break;
				case WindowType.GocharDashaBarometer:
					ClientsCount = 1;
					Columns = 1;
					Caption = Lang.GocharDashaBarometer;
					break;
				default:
					throw new Exception (String.Format (Lang.ErrorWindowType, Typ.ToString ()));
			}
		}

		/// <summary>
		/// Gibt die Layouts zurück, die innerhalb des Windows verwendet werden sollen.
		/// </summary>
		public LayoutType[] GetLayouts ()
		{
			// Returns one entry per grid cell, so the array length equals Rows times Columns as
			// set by the constructor, e.g. 6 for Multi4Client (four Client4 plus two Space).
			switch (Typ)
			{
				case WindowType.Client:
					return new LayoutType[] { LayoutType.Standard };
				case WindowType.MultiClient:
					return new LayoutType[] { LayoutType.Client2, LayoutType.Client2 };
				case WindowType.Multi3Client:
					return (new LayoutType[] { LayoutType.Client3, LayoutType.Client3, LayoutType.Client3 });
				case WindowType.Multi4Client:
					return (new LayoutType[] { LayoutType.Client4, LayoutType.Client4, LayoutType.Client4, LayoutType.Client4, LayoutType.Space, LayoutType.Space });
				case WindowType.Multi6Client:
					return (new LayoutType[] { LayoutType.Client6, LayoutType.Client6, LayoutType.Client6, LayoutType.Client6, LayoutType.Client6, LayoutType.Client6 });
				case WindowType.BTR:
					return (new LayoutType[] { LayoutType.BTR });
				case WindowType.TimePlanner:
					return (new LayoutType[] { LayoutType.TimePlanner });
				case WindowType.GocharDashaBarometer:
					return (new LayoutType[] { LayoutType.GocharDashaBarometer });
				default:
					throw new Exception (String.Format (Lang.ErrorWindowType, Typ.ToString ()));
			}
		}

		public string GetCaption (symevioLayout[] Layouts)
		{
			// Returns an empty string unless exactly one layout per client is passed.
			if (Layouts.Length != ClientsCount)
				return "";
			// At most two client names go into the caption; windows with more clients get the bare
			// Caption without the colon.
			int MaxAnzahlEinzelNamen = 2;
			string Str = Caption + ": ";
			if (ClientsCount > MaxAnzahlEinzelNamen)
				return Caption;
			else
			{
				for (int i = 0; i < MaxAnzahlEinzelNamen; i++)
				{
					if (i >= Layouts.Length)
						break;
					// A null layout or client is skipped, but the separator depends only on the
					// index: with names A and B the result is "Caption: A; B", and with only the
					// second present it is "Caption: ; B".
					if ((Layouts[i] != null) && (Layouts[i].Client != null))
					{
						if (i > 0)
							Str += "; ";
						Str += Layouts[i].Client.ShortDisplayName;
					}
				}
				return Str;
			}
		}
	}

	/// <summary>
	/// Simplest part displayer
	/// </summary>
	public class SimplePartDisplayer : IPartDisplayer
	{
		private symevioClientItem _client;
		private bool _gocharVisible;

		public symevioClientItem Client { get { return _client; } set { _client = value; } }
		/// <summary>
		/// Derived from the client's birth data on each read; null while no client is set.
		/// </summary>
		public dalvinorKundali Kundali { get { return _client == null ? null : _client.BirthData.Kundali; } }
		public bool GocharVisible { get { return _gocharVisible; } }

		/// <summary>
		/// Update notifications are accepted and ignored; the client changes only through the
		/// Client setter.
		/// </summary>
		public void SetClientInfo (object Executor, PartUpdateMode UpdateMode, object Value)
		{
			
		}

		public SimplePartDisplayer (symevioClientItem Client, bool GocharVisible)
		{
			_client = Client;
			_gocharVisible = GocharVisible;
		}
	}


}
