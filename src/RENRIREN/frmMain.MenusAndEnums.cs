/*
 * Declares the main form's tab and reboot enums and the property wrappers around several designer
 * controls. Each wrapper setter is synchronized on the form instance. For the menu items and the
 * reboot button, the setter first detaches the form's Click handler from the control being
 * replaced and then attaches it to the new one, so swapping or clearing a control moves the
 * handler with it. The grid columns, the UTRX menu item and the separator have no handler and
 * simply store the value.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
public partial class frmMain : Form
{
/// <summary>
/// Members carry explicit values 0 to 6 in sequence, so casting one to int yields those numbers;
/// inserting or reordering a member changes them.
/// </summary>
private enum TABS : int
{
BEACON = 0,
TRX = 1,
FAT = 2,
IRLT = 3,
IPREG = 4,
FWUPGRADE = 5,
LOG = 6
}

internal virtual DataGridViewTextBoxColumn DataGridViewTextBoxColumn24
{
    get
{
return this._DataGridViewTextBoxColumn24;
}
// Synchronized on an instance member locks the form object itself, so this setter cannot run at
// the same time as any other synchronized setter of the same form.
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
this._DataGridViewTextBoxColumn24 = value;
}
}

internal virtual DataGridViewButtonColumn DataGridViewButtonColumn1
{
    get
{
return this._DataGridViewButtonColumn1;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
this._DataGridViewButtonColumn1 = value;
}
}

internal virtual ToolStripMenuItem HighSpeedFELToolStripMenuItem
{
    get
{
return this._HighSpeedFELToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    // A fresh delegate is built on each set, and removing it still detaches the earlier
    // subscription because delegates compare equal by target and method. Detaching before the
    // field is replaced stops the old menu item from still invoking the handler; a null value only
    // detaches.
    EventHandler handler = this.HighSpeedFELToolStripMenuItem_Click;
if (this._HighSpeedFELToolStripMenuItem != null)
{
this._HighSpeedFELToolStripMenuItem.Click -= handler;
}
this._HighSpeedFELToolStripMenuItem = value;
if (this._HighSpeedFELToolStripMenuItem != null)
{
this._HighSpeedFELToolStripMenuItem.Click += handler;
}
}
}

internal virtual ToolStripMenuItem EnableBeaconSupportToolStripMenuItem
{
    get
{
return this._EnableBeaconSupportToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    EventHandler handler = this.EnableBeaconSupportToolStripMenuItem_Click;
if (this._EnableBeaconSupportToolStripMenuItem != null)
{
this._EnableBeaconSupportToolStripMenuItem.Click -= handler;
}
this._EnableBeaconSupportToolStripMenuItem = value;
if (this._EnableBeaconSupportToolStripMenuItem != null)
{
this._EnableBeaconSupportToolStripMenuItem.Click += handler;
}
}
}

internal virtual Button btnRebootTrx
{
    get
{
return this._btnRebootTrx;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    // The reboot button follows the same detach-then-attach order, so assigning the same button
    // twice leaves one subscription, not two.
    EventHandler handler = this.btnRebootTrx_Click;
if (this._btnRebootTrx != null)
{
this._btnRebootTrx.Click -= handler;
}
this._btnRebootTrx = value;
if (this._btnRebootTrx != null)
{
this._btnRebootTrx.Click += handler;
}
}
}

internal virtual ToolStripMenuItem GetStatisticsToolStripMenuItem
{
    get
{
return this._GetStatisticsToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    EventHandler handler = this.GetStatisticsToolStripMenuItem_Click;
if (this._GetStatisticsToolStripMenuItem != null)
{
this._GetStatisticsToolStripMenuItem.Click -= handler;
}
this._GetStatisticsToolStripMenuItem = value;
if (this._GetStatisticsToolStripMenuItem != null)
{
this._GetStatisticsToolStripMenuItem.Click += handler;
}
}
}

internal virtual ToolStripMenuItem UTRXToolStripMenuItem
{
    get
{
return this._UTRXToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
// This menu item gets no Click handler here; the setter only stores the value.
this._UTRXToolStripMenuItem = value;
}
}

internal virtual ToolStripMenuItem APSettingsToolStripMenuItem
{
    get
{
return this._APSettingsToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    EventHandler handler = this.APSettingsToolStripMenuItem_Click;
if (this._APSettingsToolStripMenuItem != null)
{
this._APSettingsToolStripMenuItem.Click -= handler;
}
this._APSettingsToolStripMenuItem = value;
if (this._APSettingsToolStripMenuItem != null)
{
this._APSettingsToolStripMenuItem.Click += handler;
}
}
}

internal virtual ToolStripMenuItem IPSettingsToolStripMenuItem
{
    get
{
return this._IPSettingsToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    EventHandler handler = this.IPSettingsToolStripMenuItem_Click;
if (this._IPSettingsToolStripMenuItem != null)
{
this._IPSettingsToolStripMenuItem.Click -= handler;
}
this._IPSettingsToolStripMenuItem = value;
if (this._IPSettingsToolStripMenuItem != null)
{
this._IPSettingsToolStripMenuItem.Click += handler;
}
}
}

internal virtual ToolStripSeparator ToolStripSeparator1
{
    get
{
return this._ToolStripSeparator1;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
this._ToolStripSeparator1 = value;
}
}

internal virtual ToolStripMenuItem IRLTE5ToolStripMenuItem
{
    get
{
return this._IRLTE5ToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    // This item and IRLTDefaultToolStripMenuItem both invoke IRLTToolStripMenuItem_Click, with the
    // clicked item passed as its sender.
    EventHandler handler = this.IRLTToolStripMenuItem_Click;
if (this._IRLTE5ToolStripMenuItem != null)
{
this._IRLTE5ToolStripMenuItem.Click -= handler;
}
this._IRLTE5ToolStripMenuItem = value;
if (this._IRLTE5ToolStripMenuItem != null)
{
this._IRLTE5ToolStripMenuItem.Click += handler;
}
}
}

internal virtual ToolStripMenuItem IRLTDefaultToolStripMenuItem
{
    get
{
return this._IRLTDefaultToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    EventHandler handler = this.IRLTToolStripMenuItem_Click;
if (this._IRLTDefaultToolStripMenuItem != null)
{
this._IRLTDefaultToolStripMenuItem.Click -= handler;
}
this._IRLTDefaultToolStripMenuItem = value;
if (this._IRLTDefaultToolStripMenuItem != null)
{
this._IRLTDefaultToolStripMenuItem.Click += handler;
}
}
}

internal virtual ToolStripMenuItem SetServerAddressToolStripMenuItem
{
    get
{
return this._SetServerAddressToolStripMenuItem;
}
[MethodImpl(MethodImplOptions.Synchronized)]
    set
{
    EventHandler handler = this.SetServerAddressToolStripMenuItem_Click;
if (this._SetServerAddressToolStripMenuItem != null)
{
this._SetServerAddressToolStripMenuItem.Click -= handler;
}
this._SetServerAddressToolStripMenuItem = value;
if (this._SetServerAddressToolStripMenuItem != null)
{
this._SetServerAddressToolStripMenuItem.Click += handler;
}
}
}

/// <summary>
/// Backing fields are hidden from the debugger's variable view, and AccessedThroughProperty records
/// which property wraps each one; assigning through the property keeps the handler wiring in step.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("DataGridViewTextBoxColumn24")]
private DataGridViewTextBoxColumn _DataGridViewTextBoxColumn24;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("DataGridViewButtonColumn1")]
private DataGridViewButtonColumn _DataGridViewButtonColumn1;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("HighSpeedFELToolStripMenuItem")]
private ToolStripMenuItem _HighSpeedFELToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("EnableBeaconSupportToolStripMenuItem")]
private ToolStripMenuItem _EnableBeaconSupportToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("btnRebootTrx")]
private Button _btnRebootTrx;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("GetStatisticsToolStripMenuItem")]
private ToolStripMenuItem _GetStatisticsToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("UTRXToolStripMenuItem")]
private ToolStripMenuItem _UTRXToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("APSettingsToolStripMenuItem")]
private ToolStripMenuItem _APSettingsToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("IPSettingsToolStripMenuItem")]
private ToolStripMenuItem _IPSettingsToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("ToolStripSeparator1")]
private ToolStripSeparator _ToolStripSeparator1;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("IRLTE5ToolStripMenuItem")]
private ToolStripMenuItem _IRLTE5ToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("IRLTDefaultToolStripMenuItem")]
private ToolStripMenuItem _IRLTDefaultToolStripMenuItem;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[AccessedThroughProperty("SetServerAddressToolStripMenuItem")]
private ToolStripMenuItem _SetServerAddressToolStripMenuItem;



/// <summary>
/// Public nested enum, so code outside the form refers to it as frmMain.eReboot; its values 0, 1
/// and 2 are explicit and fixed.
/// </summary>
public enum eReboot : int
{
BS = 0,
TRX = 1,
BEACON = 2
}
}
}
