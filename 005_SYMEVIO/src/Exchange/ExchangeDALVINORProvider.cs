using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using SYMEVIOCore;
using TorraVex;

namespace SYMEVIO.Exchange
{
    /// <summary>
    /// Provider der die Datenstruktur des (alten) DALVINOR lesen kann.
    /// </summary>
    public class ExchangeDALVINORProvider : ExchangeProvider
    {
        /// <summary>
        /// Fortschritt des Imports
        /// </summary>
        public override event coProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="ParentForm">Eigentümer-Formular</param>
        public ExchangeDALVINORProvider(IWin32Window ParentForm)
            : base(ParentForm)
        {
        }

        /// <summary>
        /// Prüft ob die Datei existiert.
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public override bool CheckFile(string Filename)
        {
            return File.Exists(Filename);
        }

        /// <summary>
        /// Returns null on any failure. Only the missing-file and validation errors are shown to
        /// the user; read errors are swallowed without a message. The prashna and BTR flags are not
        /// used here.
        /// </summary>
        public override DataSet ReadImportData(string DataFile, bool UsePrashnas, bool UseBTR)
        {
            DataSet ds = new DataSet();
            if (!File.Exists(DataFile))
            {
                MessageBox.Show(string.Format(Lang.FileNotFoundLong, DataFile), Lang.FileNotFoundShort,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            try
            {
                // ReadSchema takes the inline schema from the file, so the table names checked
                // below come from the export itself.
                ds.ReadXml(DataFile, XmlReadMode.ReadSchema);

                if (!ds.Tables.Contains("tblclients"))
                {
                    MessageBox.Show(Lang.ExportRecordInvalid, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (!ds.Tables.Contains("tbldates"))
                {
                    MessageBox.Show(Lang.ExportNoBirthdayFound, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (!ds.Tables.Contains("tblpositions"))
                {
                    MessageBox.Show(Lang.ExportNoBirthplaceFound, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                DataTable dt = ds.Tables["tblclients"];
                // An import must contain exactly one client. Zero rows also lands here and shows
                // the count 0.
                if (dt.Rows.Count != 1)
                {
                    MessageBox.Show(string.Format(Lang.ImportToManyRecords, dt.Rows.Count), 
                        Lang.ImportFileCorrupt, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            catch
            {
                ds.Dispose();
                return null;
            }

            return ds;
        }
    }
}
