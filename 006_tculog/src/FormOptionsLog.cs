/*
 * Edits the logging settings held in a shared CParams object and writes each change straight into
 * its row, with no separate apply step. The constructor copies the row into the controls, fills
 * the adapter list, applies the language texts and then derives the first DHCP address from the
 * selected adapter's IP. Edit handlers read all fields back together, but only when the control
 * raising the event has focus, so values set by code do not echo back into the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

using dravivio;
using Converter = dravivio.DRAVIVIO;


// ####################################################################################
// ####################################################################################
// ####################################################################################
// Dialog Einstellungen:
// - auswählen, welche Netzwerkadapter genutzt werden
// - UDP-Ports für Server- und Client-Seite
// - Filter für Mac-Adressen, mit denen wir Kommunikation aufnehmen
// - DHCP-Server soll Startadresse für DHCP-Clients anbieten

namespace tcu_log
  {
  public partial class FormOptionsLog: Form
    {
    /// <summary>
    /// Holds the interface for each combo box entry at the same index, so a selected index maps to
    /// an adapter id.
    /// </summary>
    List<NetworkInterface> adapters = new List<NetworkInterface>();
    /// <summary>
    /// Snapshot taken when the form is created; it is only read as an upper bound in
    /// cb_adapters_SelectedIndexChanged.
    /// </summary>
    NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

    /// <summary>
    /// Settings object shared with the caller; the handlers write into pars.row directly.
    /// </summary>
    public CParams pars;

    public FormOptionsLog(CParams pars, string header)
      {
      InitializeComponent();

      this.pars = pars;
      this.Text = header;

      // Shows just the stored host number; the block below replaces it with a full address when
      // ipLocal is set.
      txt_firstDhcpIp.Text = ""+ pars.row.firstDhcpIp;
      txt_mac_from.Text = Converter.parse2macString(pars.row.macStart);
      txt_mac_to.Text   = Converter.parse2macString(pars.row.macEnd);

      txt_port_local.Text = pars.row.portLocal.ToString();
      txt_port_remote.Text = pars.row.portRemote.ToString();

      check_dhcp.Checked = pars.row.dhcp_server;

      check_mac_valvimex_beckhoff.Checked = pars.row.mac_valvimex_beckhoff;

      fillAdapter();

      CLang.setLang(CLang.language, this, Name +"_");

      if(pars.row.ipLocal != string.Empty)
        {
        string[] toks = pars.row.ipLocal.Split('.');
        txt_firstDhcpIp.Text = "";
        for(int i=0; i < toks.Length-1; i++)
          txt_firstDhcpIp.Text += toks[i] +".";

        // The last octet plus one is cast to a byte: 254 becomes 255 and 255 wraps to 0, and both
        // are replaced by 1, so the offered host part stays within 1..254.
        byte firstip = (byte)(Converter.parse2long( toks[toks.Length-1] )+1);
        switch(firstip)
        {
        case 0x00:
        case 0xff:
          firstip = 1;
          break;
        }
        pars.row.firstDhcpIp = firstip;
        txt_firstDhcpIp.Text += firstip.ToString();
        }      
      }

    private void btn_close_Click(object sender, EventArgs e)
      {
      Close();
      }

    // ------------------------------------------------------------
    // bei einer Änderung sofort übernehmen
    private void txt_TextChanged(object sender, EventArgs e)
      {
      // Text set by the constructor or by fillAdapter fires this handler too; the focus test
      // limits writes to user edits.
      if(((Control)sender).Focused == false)
        return;

      pars.row.ipLocal = cb_adapters.Text;
      // Indexes adapters with the combo selection, which relies on both lists staying aligned.
      pars.row.adapter_id = adapters[cb_adapters.SelectedIndex].Id;

      pars.row.portLocal  = Converter.parse2ushort(txt_port_local.Text);
      pars.row.portRemote = Converter.parse2ushort(txt_port_remote.Text);

      pars.row.macStart = Converter.parse2macUint64(txt_mac_from.Text);
      pars.row.macEnd = Converter.parse2macUint64(txt_mac_to.Text);

      pars.row.mac_valvimex_beckhoff = check_mac_valvimex_beckhoff.Checked;

      // Recomputes the DHCP start address in the same way as the constructor whenever any field is
      // edited.
      if(cb_adapters.Text != string.Empty)
        {
        string[] toks = cb_adapters.Text.Split('.');
        txt_firstDhcpIp.Text = "";
        for(int i = 0; i < toks.Length - 1; i++)
          txt_firstDhcpIp.Text += toks[i] + ".";

        byte firstip = (byte)(Converter.parse2long(toks[toks.Length - 1]) + 1);
        switch(firstip)
        {
        case 0x00:
        case 0xff:
          firstip = 1;
          break;
        }
        pars.row.firstDhcpIp = firstip;
        txt_firstDhcpIp.Text += firstip.ToString();
        }
      }

    private void check_dhcp_CheckedChanged(object sender, EventArgs e)
      {
      pars.row.dhcp_server = check_dhcp.Checked;
      }

    private void txt_firstDhcpIp_MouseUp(object sender, MouseEventArgs e)
      {
      }

    private void check_mac_valvimex_beckhoff_CheckedChanged(object sender, EventArgs e)
      {
      // A check disables both MAC range boxes.
      txt_mac_from.Enabled = 
      txt_mac_to.Enabled = !check_mac_valvimex_beckhoff.Checked;
      // Passes the checkbox as sender, so the focus test succeeds when the user clicked it but not
      // when the constructor sets Checked.
      txt_TextChanged(check_mac_valvimex_beckhoff, null);
      }

    /// <summary>
    /// Ermittlung aller am PC vorhandenen Netzwerkadaper
    /// </summary>
    /// <returns>index des zuletzt gewählten</returns>
    private int fillAdapter()
      {
      NetworkInterface[] if_arr = NetworkInterface.GetAllNetworkInterfaces();
      int idx = 0;
      cb_adapters.Items.Clear();
      adapters.Clear();

      // Lists only interfaces whose status is Up, each with its first address that is not IPv6
      // link-local; the break keeps one entry per interface.
      foreach (NetworkInterface netinter in if_arr)
        {
        if(netinter.OperationalStatus.ToString() == "Up")
          {
          foreach(UnicastIPAddressInformation ip in netinter.GetIPProperties().UnicastAddresses)
            {
            if(!ip.Address.IsIPv6LinkLocal)
              {
              string adr = ip.Address.ToString();

              // idx stays 0 if the stored id is not found, so the first entry is selected in that
              // case.
              if(pars.row.adapter_id == netinter.Id)
                idx = cb_adapters.Items.Count;

              adapters.Add(netinter);
              cb_adapters.Items.Add(adr);
              break;
              }
            }
          }
        }
      // Letzter gewählter prüfen auf Vorhandensein
      if(cb_adapters.Items.Count > idx)
        {
        cb_adapters.SelectedIndex = idx;
        pars.row.adapter_id = adapters[idx].Id;
        pars.row.ipLocal = cb_adapters.Text;
        }
      return idx;
      }

    private void btn_refresh_Click(object sender, EventArgs e)
      {
      fillAdapter();
      }

    private void cb_adapters_SelectedIndexChanged(object sender, EventArgs e)
      {
      // Updates the id only on a user selection whose index is below the length of the interface
      // snapshot.
      if(cb_adapters.Focused && cb_adapters.SelectedIndex >= 0 && cb_adapters.SelectedIndex < interfaces.Length)
        pars.row.adapter_id = adapters[cb_adapters.SelectedIndex].Id;
      }
    }
  }
