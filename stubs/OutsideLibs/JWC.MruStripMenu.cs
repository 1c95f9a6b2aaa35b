// Stand-in for JWC.MruStripMenu / MruStripMenuInline (recent-files menu, outside code, not served by
// the package registry). Written from its callers (001 FormTabellenDcs, 003 FormFb, 004 FormTabellen):
// keeps up to maxEntries file names, newest first, shows them as items in the owning menu in place of
// the placeholder item, and stores them under HKCU\<registryKey> (values File1..FileN; Mono emulates
// the registry in ~/.mono/registry).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JWC
{
    public class MruStripMenu
    {
        public delegate void ClickedHandler(int number, string filename);

        protected readonly List<string> files = new List<string>();
        protected readonly List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
        protected ToolStripMenuItem owningMenu, recentFileMenuItem;
        protected ClickedHandler clickedHandler;
        protected string registryKeyName;
        protected int maxEntries;

        /// <summary>
        /// The constructor is protected here, so only MruStripMenuInline can be built, and this
        /// base class always lists the files inline; in the library MruStripMenu is public and
        /// lists them in a submenu of the placeholder item.
        /// </summary>
        protected MruStripMenu(ToolStripMenuItem owningMenu, ToolStripMenuItem recentFileMenuItem, ClickedHandler clickedHandler,
                               string registryKeyName, bool loadFromRegistry, int maxEntries)
        {
            this.owningMenu = owningMenu;
            this.recentFileMenuItem = recentFileMenuItem;
            this.clickedHandler = clickedHandler;
            this.registryKeyName = registryKeyName;
            this.maxEntries = maxEntries;
            if (loadFromRegistry) LoadFromRegistry();
        }

        public string[] GetFiles() { return files.ToArray(); }

        public string GetFileAt(int number) { return files[number]; }

        public void AddFile(string filename)
        {
            int i = files.FindIndex(f => string.Equals(f, filename, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) files.RemoveAt(i);
            files.Insert(0, filename);
            if (files.Count > maxEntries) files.RemoveRange(maxEntries, files.Count - maxEntries);
            Rebuild();
        }

        public void RemoveFile(int number)
        {
            if (number < 0 || number >= files.Count) return;
            files.RemoveAt(number);
            Rebuild();
        }

        /// <summary>Moves entry number to the top of the list.</summary>
        public void SetFirstFile(int number)
        {
            if (number <= 0 || number >= files.Count) return;
            string f = files[number];
            files.RemoveAt(number);
            files.Insert(0, f);
            Rebuild();
        }

        public void LoadFromRegistry()
        {
            files.Clear();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKeyName))
                if (key != null)
                    for (int i = 1; i <= maxEntries; i++)
                        if (key.GetValue("File" + i) is string f && f != "") files.Add(f);
            Rebuild();
        }

        public void SaveToRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyName))
                for (int i = 1; i <= maxEntries; i++)
                {
                    if (i <= files.Count) key.SetValue("File" + i, files[i - 1]);
                    else key.DeleteValue("File" + i, false);
                }
        }

        /// <summary>Shows the list as items in the owning menu where the placeholder item stands.</summary>
        protected void Rebuild()
        {
            if (owningMenu == null || recentFileMenuItem == null) return;
            ToolStripItemCollection menu = owningMenu.DropDownItems;
            foreach (ToolStripMenuItem it in items) menu.Remove(it);
            items.Clear();
            int pos = menu.IndexOf(recentFileMenuItem);
            recentFileMenuItem.Visible = files.Count == 0;
            for (int i = 0; i < files.Count; i++)
            {
                int number = i;
                // Items show the whole file name after its number; the library shortens long paths
                // for display, which this stub never does.
                var it = new ToolStripMenuItem((i + 1) + " " + files[i]);
                it.Click += (s, e) => clickedHandler?.Invoke(number, files[number]);
                items.Add(it);
                menu.Insert(pos + 1 + i, it);
            }
        }
    }

    public class MruStripMenuInline : MruStripMenu
    {
        public MruStripMenuInline(ToolStripMenuItem owningMenu, ToolStripMenuItem recentFileMenuItem, ClickedHandler clickedHandler,
                                  string registryKeyName, bool loadFromRegistry, int maxEntries)
            : base(owningMenu, recentFileMenuItem, clickedHandler, registryKeyName, loadFromRegistry, maxEntries)
        {
        }
    }
}
