/*
 * Shows a modal dialog for creating or editing a PrashnaItem and returns the result through
 * ValuePrashna. StartEdit takes the client ID from the existing row when PrashnaClientID was not
 * set, fills the client list, the place list and the input fields, then shows the dialog and, on
 * OK, builds a new item from the controls. Every input change calls CheckOK, which enables OK only
 * when the date and FrageE are filled, NumKunE holds an integer and both combo boxes hold a real
 * entry. Picking the last entry in either combo (value -1) opens another form and then refills
 * that list. The _updatingClientList flag stops the client handler from reacting while
 * DisplayClients rebuilds the list.
 */
using System;
using SYMEVIOCore;
using static SYMEVIOCore.DataSets.DBDefinitions;
using TorraVex.Date;
namespace SYMEVIO.Controls
{
  public partial class frmPrashnaEdit : System.Windows.Forms.Form
  {
    private PrashnaItem _valuePrashna;
    public PrashnaItem ValuePrashna
    {
      get { return _valuePrashna; }
      set { _valuePrashna = value; }
    }

    /// <summary>
    /// Null means no person. ExtractPrashna stores null as client ID 0.
    /// </summary>
    private int? _prashnaClientID = null;

    public int? PrashnaClientID
    {
      get { return _prashnaClientID; }
      set { _prashnaClientID = value; }
    }

    ClientPosition _adminPosition;
    /// <summary>
    /// Without this flag, the SelectedIndex = 0 assignment inside DisplayClients would fire the
    /// handler, which sets _prashnaClientID to null before the current client is looked up.
    /// </summary>
    bool _updatingClientList;

    public frmPrashnaEdit()
      : base()
    {
      InitializeComponent();
      Code.symevioTools.CommitTypedValue(NumKunE);
    }

    /// <summary>
    /// Returns true and replaces ValuePrashna only after OK. On cancel, ValuePrashna stays as it
    /// was. A null ValuePrashna means a new item, whose date starts at the current time.
    /// </summary>
    public bool StartEdit()
    {
      if (_valuePrashna == null)
        DatumE.Value = AstroDate.Now;
      else
      {
        // A PrashnaClientID set by the caller takes priority over the row's clientid.
        if (_valuePrashna.Row.clientid > 0 && !_prashnaClientID.HasValue)
          _prashnaClientID = _valuePrashna.Row.clientid;
      }

      _updatingClientList = false;
      _adminPosition = null;

      // The lists are filled before DisplayPrashna because its value changes fire CheckOK, which
      // reads both combo selections.
      DisplayClients();
      DisplayOrte();
      DisplayPrashna();

      if (ShowDialog() != System.Windows.Forms.DialogResult.OK)
        return false;

      var newPrashna = ExtractPrashna();
      if (newPrashna == null)
        return false;

      _valuePrashna = newPrashna;
      return true;
    }

    private bool CheckOK()
    {
      // OK stays disabled unless every check below passes.
      OKB.Enabled = false;

      if (!DatumE.Value.HasValue)
        return false;
      if (FrageE.Text.Length == 0)
        return false;
      if (!TorraVex.Conv.IsInt32(NumKunE.Value.ToString()))
        return false;

      if (cmbOrt.SelectedIndex < 0)
        return false;

      if (cbClient.SelectedIndex < 0)
        return false;

      // The sentinel entries carry -1 and fail here. The no-person entry carries 0 and passes.
      if (((TorraVex.IdentifiedItem<int>)cmbOrt.SelectedItem).Value < 0)
        return false;

      if (((TorraVex.IdentifiedItem<int>)cbClient.SelectedItem).Value < 0)
        return false;

      OKB.Enabled = true;
      return true;
    }

    private void DisplayPrashna()
    {
      if (_valuePrashna == null)
        return;

      FrageE.Text = _valuePrashna.Row.frage;
      DatumE.Value = _valuePrashna.Datum;

      if (!_valuePrashna.Row.IswerdegangNull())
        WerdegangM.Text = _valuePrashna.Row.werdegang;
      else
        WerdegangM.Text = "";

      NumKunE.Value = _valuePrashna.Row.num_kun;
    }

    /// <summary>
    /// Relies on OK being enabled only after CheckOK has passed, so SelectedItem and DatumE.Value
    /// are set. The client comes from _prashnaClientID, not from cbClient.
    /// </summary>
    private PrashnaItem ExtractPrashna()
    {
      int? id = null;
      if (_valuePrashna != null)
        id = _valuePrashna.Row.prashnaid;

      int clientID = 0;
      if (_prashnaClientID.HasValue)
        clientID = _prashnaClientID.Value;

      return PrashnaItem.FromValues(id, clientID, ((TorraVex.IdentifiedItem<int>)cmbOrt.SelectedItem).Value, DatumE.Value.Value,
        FrageE.Text, WerdegangM.Text, Convert.ToInt32(NumKunE.Value));
    }

    /// <summary>
    /// Fills the list as follows: the no-person entry (0) at index 0, then the opened clients, then
    /// the select-person entry (-1). The current client is loaded by ID and added when it is not
    /// among the opened clients. If no entry matches, index 0 stays selected.
    /// </summary>
    private void DisplayClients()
    {
      _updatingClientList = true;

      cbClient.BeginUpdate();
      cbClient.Items.Clear();
      cbClient.Items.Add(new TorraVex.IdentifiedItem<int>(Lang.PromptNoPerson, 0));
      cbClient.SelectedIndex = 0;

      var clients = Program.WinManager.GetOpenedClients();

      int currentClientID = 0;
      if (_prashnaClientID.HasValue)
        currentClientID = _prashnaClientID.Value;

      if (currentClientID > 0 && clients.FindByClientID(currentClientID) == null)
      {
        var client = symevioClientItem.FromID(currentClientID);
        if (client != null)
        {
          clients.Add(client);
          clients.Sort();
        }
      }

      int idx = 0;
      foreach (var client in clients)
      {
        // ID 0 is skipped because it is already taken by the no-person entry.
        if (client.ClientID == 0)
          continue;

        // Items.Count before the Add is the index the new item receives. For example, the first
        // client lands at index 1.
        if (currentClientID == client.ClientID)
          idx = cbClient.Items.Count;

        cbClient.Items.Add(new TorraVex.IdentifiedItem<int>(client.ToString(), client.ClientID));
      }
      cbClient.Items.Add(new TorraVex.IdentifiedItem<int>(Lang.PromptSelectPerson, -1));

      cbClient.SelectedIndex = idx;
      cbClient.EndUpdate();

      _updatingClientList = false;
    }

    /// <summary>
    /// Selects the row's posid when editing, otherwise the birth position from
    /// FromClientBirthPosition(0). If nothing matches, index 0 is selected. A current-place entry
    /// and an edit entry (-1) are appended after the rows.
    /// </summary>
    private void DisplayOrte()
    {
      int? posID = null;
      if (_valuePrashna != null)
        posID = _valuePrashna.Row.posid;

      _adminPosition = ClientPosition.FromClientBirthPosition(0);

      cmbOrt.BeginUpdate();
      cmbOrt.Items.Clear();

      int idx = 0;
      var rows = ClientPosition.FromClient(0);
      foreach (tblpositionsRow row in rows.Rows)
      {
        if (posID.HasValue)
        {
          if (posID.Value == row.posid)
            idx = cmbOrt.Items.Count;
        }
        else if (_adminPosition != null && _adminPosition.Row.posid == row.posid)
          idx = cmbOrt.Items.Count;
          

        cmbOrt.Items.Add(new TorraVex.IdentifiedItem<int>(row.city + ", " + row.country, row.posid));
      }
      rows.Dispose();

      if (_adminPosition != null)
        cmbOrt.Items.Add(new TorraVex.IdentifiedItem<int>(Lang.PromptCurrentPlace, _adminPosition.Row.posid));

      cmbOrt.Items.Add(new TorraVex.IdentifiedItem<int>(Lang.PromptEditPlaces, -1));

      cmbOrt.SelectedIndex = idx;
      cmbOrt.EndUpdate();
    }

    private void FrageE_TextChanged(object sender, EventArgs e)
    {
      CheckOK();
    }

    private void cbClient_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_updatingClientList)
        return;

      if (cbClient.SelectedIndex < 0)
        return;

      var idItem = (TorraVex.IdentifiedItem<int>)cbClient.SelectedItem;
      // The first client returned by the picker becomes current and the list is rebuilt. If the
      // picker returns none, the -1 entry stays selected and OK stays disabled.
      if (idItem.Value == -1)
      {
        var frm = new SYMEVIO.ToolForms.ClientsForm();
        var clients = frm.Init(false);
        frm.Dispose();

        if (clients != null && clients.Count > 0)
        {
          _prashnaClientID = clients[0].ClientID;

          DisplayClients();
        }
      }
      else if (idItem.Value == 0)
        _prashnaClientID = null;
      else
        _prashnaClientID = idItem.Value;

      CheckOK();
    }

    /// <summary>
    /// The list is refilled only when the config form's Init returns true. Otherwise the -1 entry
    /// stays selected, so OK stays disabled.
    /// </summary>
    private void cmbOrt_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cmbOrt.SelectedIndex > -1)
      {
        var idItem = (TorraVex.IdentifiedItem<int>)cmbOrt.SelectedItem;
        if (idItem.Value == -1)
        {
          var frm = new SYMEVIO.ToolForms.ConfigForm();
          if (frm.Init(SYMEVIO.ToolForms.ConfigForm.ConfigPage.Benutzer))
            DisplayOrte();
        }

        CheckOK();
      }
    }
  }
}
