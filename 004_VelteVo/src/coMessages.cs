using System.Collections.Generic;
using System.Windows.Forms;
using TorraVex;

namespace VelteVo
{
	/// <summary>
	/// Message boxes with a "don't show again" option, remembered per instance only.
	/// </summary>
	public class coMessages
	{
		public class coMessageProperty
		{
			public bool DontShowAgain = false;
			public int ShowCount = 0;
		}

		private Dictionary<string, coMessageProperty> _messageCache;
		public Dictionary<string, coMessageProperty> MessageCache
		{
			get
			{
				return _messageCache;
			}
		}


		public coMessages()
		{
			_messageCache = new Dictionary<string, coMessageProperty>();
		}

		/// <summary>
		/// Zeigt Fehlermeldung
		/// </summary>
		/// <param name="Text">Anzuzeigenden Infotext</param>
		/// <param name="Header">In der Message-Box erscheinender Titel</param>
		public void ShowMsg(string Text, string Title, string Header)
		{
			ShowMsg(Text, Title, Header, false, null, null);
		}

		/// <summary>
		/// Zeigt Fehlermeldung
		/// </summary>
		/// <param name="Text">Anzuzeigenden Infotext</param>
		/// <param name="Header">In der Message-Box erscheinender Titel</param>
		public void ShowMsg(string Text, string Title, string Header, bool ShowHideCheck)
		{
			ShowMsg(Text, Title, Header, ShowHideCheck, null, null);
		}

		/// <summary>
		/// Zeigt Fehlermeldung
		/// </summary>
		/// <param name="Text">Anzuzeigenden Infotext</param>
		/// <param name="Header">In der Message-Box erscheinender Titel</param>
		public void ShowMsg(string Text, string Title, string Header, bool ShowHideCheck, int? Width, int? Height)
		{
			bool DontShowAgain = true;

			// Messages are keyed by the MD5 of title plus text, so identical messages share one
			// setting and the header is ignored.
			string Key = StandardFct.GetMD5(Title + Text);
			coMessageProperty Prop = null;
			if (_messageCache.ContainsKey(Key))
			{
				Prop = _messageCache[Key];
				if (Prop.DontShowAgain)
					return;
			}

			frmCOMessageBox.Show(Text, Title, Header, ShowHideCheck,out DontShowAgain, Width, Height);

			if (_messageCache.ContainsKey(Key))
			{
				Prop = _messageCache[Key];
				// ShowCount starts at 0 on the first show and is incremented only on repeat shows.
				Prop.ShowCount++;
				Prop.DontShowAgain = DontShowAgain;
			}
			else
			{
				Prop = new coMessageProperty();
				Prop.DontShowAgain = DontShowAgain;
				_messageCache.Add(Key, Prop);
			}
		}
	}
}
