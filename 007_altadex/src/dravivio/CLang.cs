/*
 * Localises a WinForms user interface from embedded resource tables whose base name is source,
 * with the parts Messages, Errors, Captions and Icons. Every lookup builds a fresh ResourceManager
 * on the executing assembly and reads under the thread's current UI culture. setLang switches that
 * culture before walking a form, so it decides the language of all later lookups. changeCaptions
 * and listComponents walk the same control tree with the same key scheme, form name plus control
 * name: the first writes found captions and fonts, the second lists what has no entry. The tl8
 * family translates free texts by context, and the dialog helpers split "body|title" texts.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Media;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Threading;
using altadex;
namespace dravivio
{
	public class CLang
	{
		/// <summary>
		/// Applied by changeCaptions to the default cell style of each grid column it visits; null
		/// leaves grid fonts unchanged.
		/// </summary>
		public static Font fontGrid = null;
		/// <summary>
		/// Applied by changeCaptions to the controls and dropdown menu items it visits; null leaves
		/// their fonts unchanged.
		/// </summary>
		public static Font fontControls = null;

		/// <summary>
		/// Each lookup appends ".Messages", ".Errors", ".Captions" or ".Icons" to this, so changing
		/// it redirects all later lookups.
		/// </summary>
		public static string source = "altadex.Resources";
		/// <summary>
		/// Set by setLang to the last chosen culture name; the lookups here read the thread
		/// culture, not this field.
		/// </summary>
		public static string language = "en-GB";
		/// <summary>
		/// Error log file of a program; null while none is open.
		/// </summary>
		public static System.IO.StreamWriter errFile = null;
		/// <summary>
		/// erstellt eine Liste alle Lokalisierbaren Windows-Controls bzw. alle Controls die keinen Lokalisierungseintrag
		/// haben.Der String mit dem Key FormName beinhaltet dann wiederum alle Controls. So kann man Felder einfach im Quelltext 
		/// einfügen ohne das man den Text aller Formular-Komponenten von Hand editieren muss.
		/// </summary>
		/// <param name="ctrl">MainFrom der Windows-Anwendung</param>
		/// <param name="FormName">Name der Form dient als Parent-Element</param>
		public static string listComponents(Control ctrl, string FormName)
		{
			// A null form name becomes empty, so the keys are then the bare control names.
			FormName = FormName == null ? "" : FormName;

			string langStr = string.Empty;

			// Matched by exact runtime type name; only the top-level items of a context menu are
			// listed, not their dropdowns.
			if (ctrl.GetType().Name == "ContextMenuStrip")
			{
				for (int i = 0; i < ((ctrl as ContextMenuStrip).Items.Count); i++)
				{
					if ((ctrl as ContextMenuStrip).Items[i] is ToolStripMenuItem)
					{
						ToolStripMenuItem k = (ToolStripMenuItem)(ctrl as ContextMenuStrip).Items[i];
						// Only keys without a Captions entry are listed; a key with an empty entry
						// counts as present, since testString checks for null only.
						if (!testString(FormName + k.Name.ToString()))
						{
							// Each line is key, current text and full type name, tab-separated;
							// e.g. form name "frmMain" and item "mnuOpen" with text "Open" give
							// "frmMainmnuOpen\tOpen\tSystem.Windows.Forms.ToolStripMenuItem".
							langStr += FormName + k.Name.ToString() + "\t" + k.Text + "\t" + k.GetType().ToString() + Environment.NewLine;
						}
					}
				}
			}
			foreach (Control item in ctrl.Controls)
			{
				string itemT = item.GetType().Name;
				// Exact type names are compared, so a subclass with another name falls to default
				// and is searched for children but never listed itself.
				switch (itemT)
				{
					case "CheckBox":
					case "RadioButton":
					case "Button":
					case "Label":
						// These leaf controls are listed but not searched for children.
						if (testString(FormName + item.Name.ToString())) { continue; }
						langStr += FormName + item.Name.ToString() + "\t" + item.Text + "\t" + item.GetType().ToString() + Environment.NewLine;
						break;
					case "GroupBox":
					case "Panel":
					case "FlickerFreePanel":
						if (!testString(FormName + item.Name.ToString()))
						{
							langStr += FormName + item.Name.ToString() + "\t" + item.Text + "\t" + item.GetType().ToString() + Environment.NewLine;
						}
						// Containers are listed, then searched with the same FormName, so nested
						// keys carry no container name.
						langStr += listComponents((Control)item, FormName);
						break;
					case "TabPage":
						if (!testString(FormName + item.Name.ToString()))
						{
							langStr += FormName + item.Name.ToString() + "\t" + item.Text + "\t" + item.GetType().ToString() + Environment.NewLine; ;
						}
						langStr += listComponents((Control)item, FormName);
						break;

					case "MenuStrip":
						for (int i = 0; i < ((item as MenuStrip).Items.Count); i++)
						{
							if ((item as MenuStrip).Items[i] is ToolStripMenuItem)
							{
								ToolStripMenuItem k = (ToolStripMenuItem)(item as MenuStrip).Items[i];
								// A top-level item whose Visible is false is skipped, but its
								// dropdown items are still listed.
								if (k.Visible)
								{
									if (!testString(FormName + k.Name.ToString()))
									{
										langStr += FormName + k.Name.ToString() + "\t" + k.Text + "\t" + k.GetType().ToString() + Environment.NewLine;
									}
								}
								// Only two dropdown levels below the menu bar are walked; deeper
								// items are not listed.
								for (int j = 0; j < k.DropDownItems.Count; j++)
								{
									if (k.DropDownItems[j] is ToolStripMenuItem)
									{
										ToolStripMenuItem l = (ToolStripMenuItem)(k.DropDownItems[j]);
										if (!testString(FormName + l.Name.ToString()))
										{
											langStr += FormName + l.Name.ToString() + "\t" + l.Text + "\t" + l.GetType().ToString() + Environment.NewLine;
										}
										for (int i1 = 0; i1 < l.DropDownItems.Count; i1++)
										{
											if (l.DropDownItems[i1] is ToolStripMenuItem)
											{
												ToolStripMenuItem l1 = (ToolStripMenuItem)(l.DropDownItems[i1]);
												if (!testString(FormName + l1.Name.ToString()))
												{
													langStr += FormName + l1.Name.ToString() + "\t" + l1.Text + "\t" + l1.GetType().ToString() + Environment.NewLine;
												}
											}

										}
									}
								}
							}

						}
						break;

					case "DataGridView":
					case "AdvancedDataGridView":
					case "TreeGridView":
						// Only visible columns are listed, with their header text; the grid's own
						// child controls are not searched.
						for (int i = 0; i < (item as DataGridView).Columns.Count; i++)
						{
							if ((item as DataGridView).Columns[i].Visible)
							{
								if (!testString(FormName + (item as DataGridView).Columns[i].Name.ToString()))
								{
									langStr += FormName + ((item as DataGridView).Columns[i].Name.ToString() + "\t" + (item as DataGridView).Columns[i].HeaderText + "\t" + (item as DataGridView).Columns[i].GetType().ToString() + Environment.NewLine);
								}
							}
						}
						break;
					case "DropDownPanel":
						DropDownPanel k1 = (DropDownPanel)item;
						if (!testString(FormName + k1.Name.ToString()))
						{
							// A DropDownPanel is listed with its HeaderText instead of Text, then
							// searched like a container.
							langStr += FormName + k1.Name.ToString() + "\t" + k1.HeaderText + "\t" + k1.GetType().ToString() + Environment.NewLine;
						}
						langStr += listComponents((Control)item, FormName);
						break;
					default:
						// Any other type is not listed itself but searched, which reaches controls
						// inside user controls and other containers.
						langStr += listComponents((Control)item, FormName);
						break;
				}
			}
			return langStr;
		}



		public static string getString(string varName)
		{
			// Looks up under the thread's current UI culture; a missing key gives null, returned
			// as an empty string, so callers never receive null.
			ResourceManager rm = new ResourceManager(source + ".Messages", Assembly.GetExecutingAssembly());
			string res = rm.GetString(varName);
			if (res == null)
			{
				return string.Empty;
			}
			return res;

		}
		public static string getMsgStrings(string varName, params Object[] pars)
		{
			// Only %1 to %3 become {0} to {2}; %4 and up stay literal. Called with the key alone,
			// pars is an empty array, not null, so string.Format still runs and a text with a
			// placeholder then throws FormatException.
			string str = getString(varName).Replace("%1", "{0}").Replace("%2", "{1}").Replace("%3", "{2}");
			if (pars == null) return str;
			else return string.Format(str, pars);
		}
		public static string getErrorString(string varName)
		{
			// Same lookup as getString but in the Errors table, with no %n conversion, so these
			// texts must use {0}-style placeholders.
			ResourceManager rm = new ResourceManager(source + ".Errors", Assembly.GetExecutingAssembly());
			string res = rm.GetString(varName);
			if (res == null)
			{
				return string.Empty;
			}
			return res;
		}
		/// <summary>
		/// A call with the key alone binds to the one-argument overload above, so this one formats
		/// only when values are passed.
		/// </summary>
		public static string getErrorString(string varName, params Object[] pars)
		{
			string str = getErrorString(varName);
			if (pars == null) return str;
			else return string.Format(str, pars);
		}
		private static bool testString(string varName)
		{
			// True for any entry, empty ones included; listComponents uses it to skip keys
			// Captions already has.
			ResourceManager rm = new ResourceManager(source + ".Captions", Assembly.GetExecutingAssembly());
			string res = rm.GetString(varName);
			return (res != null);

		}
		public static string getCaptionStrings(string varName, params Object[] pars)
		{
			ResourceManager rm = new ResourceManager(source + ".Captions", Assembly.GetExecutingAssembly());
			string res = rm.GetString(varName);
			// A missing caption returns empty at once, before any formatting is tried.
			if (res != null)
			{
				res = res.Replace("%1", "{0}").Replace("%2", "{1}").Replace("%3", "{2}");
			}
			else return string.Empty;
			if (pars == null) return res;
			else return string.Format(res, pars);
		}
		/// <summary>
		/// Splits a Messages text at its first '|' into body (index 0) and title (index 1); without
		/// '|' the title stays empty.
		/// </summary>
		private static string[] getDlgStrings(string varName, Object[] pars)
		{
			string[] strRes = new string[2] { "", "" };
			string msgStr = getString(varName);
			int titleIndex = msgStr.IndexOf("|");
			if (titleIndex >= 0)
			{
				// E.g. "Saved {0}|Info" with pars {"a.txt"} gives body "Saved a.txt" and title
				// "Info"; the split runs before formatting, so a '|' inside a value stays in the
				// body.
				strRes[1] = msgStr.Substring(titleIndex + 1);
				msgStr = msgStr.Substring(0, titleIndex);
			}
			try
			{
				strRes[0] = pars != null ? string.Format(msgStr, pars) : msgStr;
			}
			catch (Exception ex)
			{
				// A format error is only written to the console; strRes[0] keeps its empty start
				// value, so the box then shows no body.
				Console.WriteLine(ex.Message + " cid=0x100D");
			}
			return strRes;
		}
		public static DialogResult MsgDlg(string varName, Object[] pars, MessageBoxButtons btn, MessageBoxIcon icon, IWin32Window owner = null)
		{
			string[] str = getDlgStrings(varName, pars);
			if (owner == null)
				return MessageBox.Show(str[0], str[1], btn, icon);
			else
				return MessageBox.Show(owner, str[0], str[1], btn, icon);
		}
		public static DialogResult MsgDlg(string varName, MessageBoxButtons btn, MessageBoxIcon icon, params Object[] pars)
		{

			// The cast selects the overload taking an owner, with no owner, instead of passing
			// null as one of the values.
			return MsgDlg(varName, btn, icon, (IWin32Window)null, pars);
		}
		public static DialogResult MsgDlg(string varName, MessageBoxButtons btn, MessageBoxIcon icon, IWin32Window owner, params Object[] pars)
		{
			string[] str = getDlgStrings(varName, pars);
			if (owner == null)
				return MessageBox.Show(str[0], str[1], btn, icon);
			else
				return MessageBox.Show(owner, str[0], str[1], btn, icon);
		}
		public static DialogResult MsgDlg(string varName, params Object[] pars)
		{
			// OK button, information icon and no owner.
			return MsgDlg(varName, pars, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		public static DialogResult ErrorDlg(string varName, IWin32Window owner = null, params Object[] pars)
		{
			string[] str = getDlgStrings(varName, pars);
			// Always OK with the error icon; owner goes to MessageBox.Show as given, null
			// included.
			return MessageBox.Show(owner, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		public static void changeCaptions(Control ctrl, string FormName)
		{
			ResourceManager rm = new ResourceManager(source + ".Captions", Assembly.GetExecutingAssembly());
			string res;
			string typeName = ctrl.GetType().Name;
			// Any control whose type name contains "Form" takes its caption from the bare FormName
			// key; a missing or empty entry keeps the current text.
			if ((typeName.Contains("Form")))
			{
				res = rm.GetString(FormName);
				if (res != null)
				{
					if (res != "") ctrl.Text = res;
				}
			}

			if (ctrl.GetType().Name == "ContextMenuStrip")
			{
				for (int i = 0; i < ((ctrl as ContextMenuStrip).Items.Count); i++)
				{
					if ((ctrl as ContextMenuStrip).Items[i] is ToolStripMenuItem)
					{
						ToolStripMenuItem j = (ToolStripMenuItem)(ctrl as ContextMenuStrip).Items[i];
						// Context-menu items use FormName plus item name, the same keys
						// listComponents emits.
						res = rm.GetString(FormName + j.Name.ToString());
						if (res != null)
						{
							if (res != "")
							{
								j.Text = res;
							}
						}
					}
				}
			}
			foreach (Control item in ctrl.Controls)
			{
				string itemT = item.GetType().Name;
				switch (itemT)
				{
					case "CheckBox":
					case "RadioButton":
					case "Label":
					case "Button":
						{
							res = rm.GetString(FormName + item.Name.ToString());
							// An empty entry counts as no translation, so the designer text stays.
							if (res != null && res != "")
							{
								item.Text = res;
							}
							if (fontControls != null) item.Font = fontControls;
							break;
						}

					case "TabPage":
					case "GroupBox":
						res = rm.GetString(FormName + item.Name.ToString());
						if (res != null && res != "")
						{
							item.Text = res;
						}
						if (fontControls != null) item.Font = fontControls;
						// Containers get their own caption and font first, then their children
						// with the same FormName.
						changeCaptions((Control)item, FormName);
						break;
					case "MenuStrip":
					case "ContextMenuStrip":
						// Three menu levels are translated, but fontControls goes only to the two
						// dropdown levels, not to the top-level items.
						for (int i = 0; i < ((item as MenuStrip).Items.Count); i++)
						{
							ToolStripMenuItem k = (item as MenuStrip).Items[i] as ToolStripMenuItem;
							if (k == null) continue;
							res = rm.GetString(FormName + k.Name.ToString());
							if (res != null && res != "")
							{
								k.Text = res;
							}

							for (int j = 0; j < k.DropDownItems.Count; j++)
							{
								if (k.DropDownItems[j] is ToolStripMenuItem)
								{
									ToolStripMenuItem l = (ToolStripMenuItem)(k.DropDownItems[j]);
									res = rm.GetString(FormName + l.Name.ToString());
									if (res != null && res != "")
									{
										l.Text = res;
									}

									for (int i1 = 0; i1 < l.DropDownItems.Count; i1++)
									{
										if (l.DropDownItems[i1] is ToolStripMenuItem)
										{
											ToolStripMenuItem l1 = (ToolStripMenuItem)(l.DropDownItems[i1]);
											res = rm.GetString(FormName + l1.Name.ToString());
											if (res != null && res != "")
											{
												l1.Text = res;
											}
											if (fontControls != null) l1.Font = fontControls;
										}
									}
									if (fontControls != null) l.Font = fontControls;
								}
							}

						}
						break;
					case "DataGridView":
					case "AdvancedDataGridView":
					case "TreeGridView":
						{
							for (int i = 0; i < (item as DataGridView).Columns.Count; i++)
							{

								DataGridViewColumn c = (item as DataGridView).Columns[i];
								res = rm.GetString(FormName + c.Name.ToString());
								if (res != null)
								{
									if (res != "")
									{
										c.HeaderText = res;
									}
								}
								// Column tooltips come from a separate key, FormName + "ToolTip_"
								// + column name, e.g. "frmMainToolTip_colName".
								res = rm.GetString(FormName + "ToolTip_" + c.Name.ToString());
								if (res != null && res != "")
								{
									c.ToolTipText = res;
								}
								// Grid columns get fontGrid, not fontControls, and the grid's
								// children are not walked.
								if (fontGrid != null) c.DefaultCellStyle.Font = fontGrid;


							}
						}
						break;

					case "DropDownPanel":
						{
							DropDownPanel k = (DropDownPanel)item;
							res = rm.GetString(FormName + k.Name.ToString());
							if (res != null && res != "")
							{
								k.HeaderText = res;
							}
						}
						if (fontControls != null) item.Font = fontControls;
						// A DropDownPanel's translation goes to HeaderText; it then gets the font
						// and is walked like a container.
						changeCaptions((Control)item, FormName);
						break;
					default:
						// Other types still get fontControls and are walked, so controls inside
						// panels and user controls are localised too.
						if (fontControls != null) item.Font = fontControls;
						changeCaptions((Control)item, FormName);
						break;
				}
			}
		}
		/// <summary>
		/// stellt die Culture darstellung um, ändert die Strings in der übergebenen Form und trägt die culture in der Liste für Kontextdialoge ein
		/// </summary>
		/// <param name="lang">language zb de-DE</param>
		/// <param name="c">Form,wird rekursiv differenziert</param>
		/// <param name="projectName">FormName um spezieller Komponenten unterscheiden zu können</param>
		public static void setLang(string lang, Control c, string projectName)
		{
			// Both cultures of the calling thread change before changeCaptions, so its lookups
			// already use the new UI culture; other threads keep theirs, and CurrentCulture also
			// changes number and date formatting here.
			language = lang;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
			Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
			changeCaptions(c, projectName);

		}
		public static Icon getIcon(string varName)
		{
			ResourceManager rm = new ResourceManager(source + ".Icons", Assembly.GetExecutingAssembly());
			// Returns null for a missing key.
			return (Icon)rm.GetObject(varName);
		}
		/// <summary>
		/// Translates a text of the given context: the Captions key is context + "_" + text, else the
		/// Messages key text; without a (non-empty) entry the text stays. With backTranslate a translated text is turned back
		/// into its source text. values fill {0}, {1} ... of the result.
		/// </summary>
		public static string tl8(string text, string context, Object[] values, bool backTranslate)
		{
			string res = text;
			ResourceManager rm = new ResourceManager(source + ".Captions", Assembly.GetExecutingAssembly());
			// Keys join context and text with "_": context "frm" and text "Save" look up
			// "frm_Save".
			string prefix = context + "_";
			if (!backTranslate)
			{
				string tr = rm.GetString(prefix + text);
				// A text that is a Messages key (e.g. "dlg_0009") gives that message.
				if (string.IsNullOrEmpty(tr)) tr = getString(text);
				// Empty results count as missing, so then the text itself is returned.
				if (!string.IsNullOrEmpty(tr)) res = tr;
			}
			else
			{
				// Scans the Captions set of the current UI culture for a key with the context
				// prefix whose value equals the text, and returns that key without the prefix;
				// e.g. entry "frm_Save" = "Store" turns "Store" back into "Save". The first match
				// found ends the scan.
				foreach (System.Collections.DictionaryEntry e in rm.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, true))
					if (e.Key.ToString().StartsWith(prefix) && text.Equals(e.Value)) { res = e.Key.ToString().Substring(prefix.Length); break; }
			}
			// Values fill the translated or back-translated text; a bad format string is logged
			// and the unformatted text returned.
			if (values == null) return res;
			try { return string.Format(res, values); }
			catch (FormatException ex) { Console.WriteLine(ex.Message + " cid=0x100E"); return res; }
		}
		public static string tl8(string text, string context, bool backTranslate)
		{
			return tl8(text, context, null, backTranslate);
		}
		/// <summary>
		/// Localises a form, as changeCaptions.
		/// </summary>
		public static void tl8(Control ctrl, string FormName)
		{
			changeCaptions(ctrl, FormName);
		}
		/// <summary>
		/// Localises a form and translates the tooltip and error texts its controls carry.
		/// </summary>
		public static void tl8(Control ctrl, string FormName, ToolTip toolTips, ErrorProvider errorProvider, string context, bool backTranslate)
		{
			// Only the outer call passes a FormName; recursive calls pass null, since
			// changeCaptions already walks the whole tree.
			if (FormName != null) changeCaptions(ctrl, FormName);
			// a copy: under Mono asking an ErrorProvider adds an icon window to the parent (and fails for a TabPage)
			Control[] children = new Control[ctrl.Controls.Count];
			ctrl.Controls.CopyTo(children, 0);
			foreach (Control c in children)
			{
				// Tooltip and error texts are translated in place without values; empty texts are
				// left alone.
				if (toolTips != null && toolTips.GetToolTip(c) != "") toolTips.SetToolTip(c, tl8(toolTips.GetToolTip(c), context, backTranslate));
				if (errorProvider != null && !(c is TabPage) && errorProvider.GetError(c) != "") errorProvider.SetError(c, tl8(errorProvider.GetError(c), context, backTranslate));
				// Recurses into each child so nested controls get their tooltip and error texts
				// translated too.
				tl8(c, null, toolTips, errorProvider, context, backTranslate);
			}
		}
		/// <summary>
		/// Message box with a translated text ("body|title" as in the Messages).
		/// </summary>
		public static DialogResult tl8dialog(string text, string context, Object[] values = null, MessageBoxButtons btn = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, bool backTranslate = false)
		{
			string msg = tl8(text, context, values, backTranslate);
			string title = "";
			// Splits after formatting, unlike getDlgStrings, so a '|' inside a value also starts
			// the title.
			int titleIndex = msg.IndexOf("|");
			if (titleIndex >= 0)
			{
				title = msg.Substring(titleIndex + 1);
				msg = msg.Substring(0, titleIndex);
			}
			// No owner is passed, so the box is shown ownerless.
			return MessageBox.Show(msg, title, btn, icon);
		}

	}
}
