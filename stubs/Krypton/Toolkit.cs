// Stand-in for the Krypton Toolkit library (ComponentFactory.Krypton.Toolkit): the members 005_App
// calls, each doing its work on the matching Windows Forms control. Palette settings are kept, not drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, Office2010Silver }
    public enum PaletteBackStyle { GridBackgroundList }
    public enum PaletteImageStyle { Stretch }
    public enum ButtonStyle { InputControl }

    /// <summary>A list that tells its owner about every change; AddRange as the designer calls it.</summary>
    public class ItemList<T> : Collection<T>
    {
        internal Action<T> Changed;
        public void AddRange(T[] items) { foreach (T i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(default(T)); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(item); }
    }

    public class PaletteColors
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BackColor5 { get; set; }
        public Color TextColor { get; set; }
    }

    public class PaletteGrid { public PaletteBackStyle BackStyle { get; set; } }

    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Values.Text and Values.Image are the control's own Text and Image.</summary>
    public class ContentValues
    {
        readonly Control owner;
        internal ContentValues(Control owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        /// <summary>
        /// ExtraText is stored but never shown, whereas Krypton draws it next to or under Text.
        /// </summary>
        public string ExtraText { get; set; }
        public Image Image
        {
            get { return owner is Label ? ((Label)owner).Image : ((ButtonBase)owner).Image; }
            set { if (owner is Label) ((Label)owner).Image = value; else ((ButtonBase)owner).Image = value; }
        }
        /// <summary>
        /// ImageStates is kept but unused; Krypton shows these images when a check box or button is
        /// checked.
        /// </summary>
        public ImageStates ImageStates { get; } = new ImageStates();
    }

    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!(ActiveControl is TextBoxBase))
                foreach (Control c in Controls)
                    if (c is KryptonRibbon && ((KryptonRibbon)c).Shortcut(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
    }

    public class KryptonComboBox : ComboBox { public ButtonStyle DropButtonStyle { get; set; } }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonDataGridView : DataGridView { public PaletteGrid StateCommon { get; } = new PaletteGrid(); }

    public class KryptonManager : Component
    {
        /// <summary>
        /// KryptonManager only joins the container. The Krypton one sets a global palette for all
        /// Krypton controls.
        /// </summary>
        public KryptonManager(IContainer container) { container.Add(this); }
    }

    public abstract class KryptonContextMenuItemBase : Component { }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase { }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase { public string Text { get; set; } }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public ItemList<KryptonContextMenuItemBase> Items { get; } = new ItemList<KryptonContextMenuItemBase>();
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public Color ImageTransparentColor { get; set; }
        public CheckState CheckState { get; set; }
        public bool Checked { get { return CheckState != CheckState.Unchecked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public bool Enabled { get; set; } = true;
        public Keys ShortcutKeys { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Shown as a ContextMenuStrip made afresh from Items each time it opens.</summary>
    public class KryptonContextMenu : Component
    {
        ContextMenuStrip strip;
        public ItemList<KryptonContextMenuItemBase> Items { get; } = new ItemList<KryptonContextMenuItemBase>();
        public object Tag { get; set; }
        public event CancelEventHandler Opening;

        internal void Show(Control at) { Show(at, Items); }

        internal void Show(Control at, IEnumerable<KryptonContextMenuItemBase> items)
        {
            var e = new CancelEventArgs();
            Opening?.Invoke(this, e);
            if (e.Cancel) return;
            if (strip == null) strip = new ContextMenuStrip();
            strip.Items.Clear();
            Fill(strip.Items, items);
            strip.Show(at, new Point(0, at.Height));
        }

        static void Fill(ToolStripItemCollection dst, IEnumerable<KryptonContextMenuItemBase> src)
        {
            foreach (KryptonContextMenuItemBase b in src)
            {
                if (b is KryptonContextMenuItems) Fill(dst, ((KryptonContextMenuItems)b).Items);
                else if (b is KryptonContextMenuSeparator) dst.Add(new ToolStripSeparator());
                else if (b is KryptonContextMenuHeading)
                    dst.Add(new ToolStripLabel(((KryptonContextMenuHeading)b).Text) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
                else if (b is KryptonContextMenuItem)
                {
                    var i = (KryptonContextMenuItem)b;
                    dst.Add(new ToolStripMenuItem(i.Text, i.Image, (s, a) => i.PerformClick())
                    {
                        ImageTransparentColor = i.ImageTransparentColor,
                        CheckState = i.CheckState,
                        Enabled = i.Enabled,
                        ShortcutKeyDisplayString = i.ShortcutKeyDisplayString ?? (i.ShortcutKeys == Keys.None ? null
                            : TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(i.ShortcutKeys))
                    });
                }
            }
        }

        internal static bool Shortcut(IEnumerable<KryptonContextMenuItemBase> items, Keys keys)
        {
            foreach (KryptonContextMenuItemBase b in items)
            {
                var i = b as KryptonContextMenuItem;
                if (i != null && i.Enabled && i.ShortcutKeys == keys) { i.PerformClick(); return true; }
                if (b is KryptonContextMenuItems && Shortcut(((KryptonContextMenuItems)b).Items, keys)) return true;
            }
            return false;
        }
    }
}
