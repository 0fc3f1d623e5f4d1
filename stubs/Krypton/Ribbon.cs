// Stand-in for the Krypton Ribbon library (ComponentFactory.Krypton.Ribbon): the members 005_App calls.
// The ribbon lays out plain Windows Forms buttons, labels and a text box: the app button and the
// quick-access buttons on top, a strip of tab headers, then the selected tab's groups left to right.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, DropDown, Split }
    public enum GroupItemSize { Small, Medium, Large }

    public class KryptonGalleryRange : Component { }

    public class GalleryDropMenuEventArgs : CancelEventArgs
    {
        public GalleryDropMenuEventArgs(KryptonContextMenu menu) { KryptonContextMenu = menu; }
        public KryptonContextMenu KryptonContextMenu { get; }
    }

    /// <summary>Base of the ribbon's parts: any change has the ribbon lay itself out again.</summary>
    public abstract class RibbonPart : Component
    {
        internal object Owner;
        public object Tag { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            Ribbon?.Dirty();
        }

        internal KryptonRibbon Ribbon
        {
            get { object o = Owner; while (o is RibbonPart) o = ((RibbonPart)o).Owner; return o as KryptonRibbon; }
        }

        internal ItemList<T> List<T>() { return KryptonRibbon.Own<T>(this, () => Ribbon?.Dirty()); }
    }

    public class KryptonRibbonTab : RibbonPart
    {
        string text; bool visible = true;
        public KryptonRibbonTab() { Groups = List<KryptonRibbonGroup>(); }
        public ItemList<KryptonRibbonGroup> Groups { get; }
        public string Text { get { return text; } set { Set(ref text, value); } }
        /// <summary>
        /// KeyTip is only kept here, like the button's KeyTip. The Krypton ribbon shows key tips
        /// over tabs and buttons when Alt is pressed; this stub never shows them.
        /// </summary>
        public string KeyTip { get; set; }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public void Show() { Visible = true; if (Ribbon != null) Ribbon.SelectedTab = this; }
    }

    public class KryptonRibbonGroup : RibbonPart
    {
        string text; bool visible = true; int minimumWidth;
        public KryptonRibbonGroup() { Items = List<KryptonRibbonGroupContainer>(); }
        public ItemList<KryptonRibbonGroupContainer> Items { get; }
        public string TextLine1 { get { return text; } set { Set(ref text, value); } }
        public Image Image { get; set; }
        /// <summary>
        /// AllowCollapsed and Image are only kept. Krypton collapses a group into one button
        /// showing Image when room is short, but Rebuild here never collapses a group and moves
        /// items to smaller sizes instead.
        /// </summary>
        public bool AllowCollapsed { get; set; }
        public int MinimumWidth { get { return minimumWidth; } set { Set(ref minimumWidth, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public event EventHandler DialogBoxLauncherClick;
        internal bool HasLauncher { get { return DialogBoxLauncherClick != null; } }
        internal void Launch() { DialogBoxLauncherClick?.Invoke(this, EventArgs.Empty); }
    }

    public abstract class KryptonRibbonGroupContainer : RibbonPart
    {
        protected KryptonRibbonGroupContainer() { Items = List<KryptonRibbonGroupItem>(); }
        public ItemList<KryptonRibbonGroupItem> Items { get; }
    }

    /// <summary>Shows its items large, side by side, or smaller, stacked, where room is short.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer { public GroupItemSize MinimumSize { get; set; } }

    /// <summary>Shows its items at most Medium, three to a column.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer { }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer { }

    public abstract class KryptonRibbonGroupItem : RibbonPart
    {
        bool visible = true;
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        internal abstract Control Make(KryptonRibbon ribbon, GroupItemSize size);
    }

    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        string line1, line2; Image large, small; bool enabled = true; GroupButtonType type;
        public string TextLine1 { get { return line1; } set { Set(ref line1, value); } }
        public string TextLine2 { get { return line2; } set { Set(ref line2, value); } }
        public Image ImageLarge { get { return large; } set { Set(ref large, value); } }
        public Image ImageSmall { get { return small; } set { Set(ref small, value); } }
        public bool Enabled { get { return enabled; } set { Set(ref enabled, value); } }
        public GroupButtonType ButtonType { get { return type; } set { Set(ref type, value); } }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public string KeyTip { get; set; }
        public Keys ShortcutKeys { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipBody { get; set; }
        /// <summary>
        /// ToolTipImage is never read: Tip joins the title and body as plain text in a standard
        /// ToolTip, where Krypton shows a styled tooltip that can carry the image.
        /// </summary>
        public Image ToolTipImage { get; set; }
        public event EventHandler Click;
        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

        /// <summary>Push: Click. DropDown: opens the menu. Split: Click, and a narrow arrow part opens the menu.
        /// Large: image over text; Medium: image and text in a line; Small: image only.</summary>
        internal override Control Make(KryptonRibbon r, GroupItemSize size)
        {
            bool big = size == GroupItemSize.Large;
            Image image = big ? large ?? small : small ?? large;
            string text = big && !string.IsNullOrEmpty(line2) ? line1 + "\n" + line2 : (line1 + " " + line2).Trim();
            var b = new RibbonButton(size == GroupItemSize.Small && image != null ? null : text, image, big, type == GroupButtonType.DropDown) { Enabled = enabled };
            r.Tip(b, ToolTipTitle ?? (b.Text.Length == 0 ? text : null), ToolTipBody);
            if (type == GroupButtonType.DropDown) { b.Click += (s, e) => KryptonContextMenu?.Show(b); return b; }
            b.Click += (s, e) => PerformClick();
            if (type == GroupButtonType.Push) return b;
            var p = new Panel { Size = new Size(b.Width + 12, b.Height) };
            var a = new RibbonButton(null, null, big, true) { Enabled = enabled, Bounds = new Rectangle(b.Width, 0, 12, b.Height) };
            a.Click += (s, e) => KryptonContextMenu?.Show(p);
            p.Controls.Add(b);
            p.Controls.Add(a);
            return p;
        }
    }

    public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
    {
        string line1; Image small;
        public string TextLine1 { get { return line1; } set { Set(ref line1, value); } }
        /// <summary>
        /// ImageLarge, StateNormal and StateDisabled are not used by Make. The label is always
        /// built with ImageSmall and default colours, whatever size its container asks for.
        /// </summary>
        public Image ImageLarge { get; set; }
        public Image ImageSmall { get { return small; } set { Set(ref small, value); } }
        public PaletteColors StateNormal { get; } = new PaletteColors();
        public PaletteColors StateDisabled { get; } = new PaletteColors();

        internal override Control Make(KryptonRibbon r, GroupItemSize size)
        {
            int pad = small == null ? 0 : small.Width + 2;
            return new Label
            {
                Text = line1, Image = small, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(pad, 0, 0, 0), BackColor = Color.Transparent,
                Size = new Size(TextRenderer.MeasureText(line1 ?? "", r.Font).Width + pad + 6, 22)
            };
        }
    }

    /// <summary>Keeps one TextBox for its whole life, so Text is there whichever tab shows.</summary>
    public class KryptonRibbonGroupTextBox : KryptonRibbonGroupItem
    {
        readonly TextBox box = new TextBox();
        public string Text { get { return box.Text; } set { box.Text = value; } }
        public Size MinimumSize { get; set; }
        /// <summary>
        /// MaximumSize is ignored. Make sets the width to MinimumSize.Width but never less than
        /// 100, whereas Krypton keeps the box between the minimum and maximum sizes.
        /// </summary>
        public Size MaximumSize { get; set; }
        public ScrollBars ScrollBars { get { return box.ScrollBars; } set { box.ScrollBars = value; } }
        public Keys ShortcutKeys { get; set; }
        internal override Control Make(KryptonRibbon r, GroupItemSize size) { box.Width = Math.Max(MinimumSize.Width, 100); return box; }
    }

    public class KryptonRibbonQATButton : RibbonPart
    {
        Image image; string text; bool visible = true;
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public string Text { get { return text; } set { Set(ref text, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public Keys ShortcutKeys { get; set; }
        public event EventHandler Click;
        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class AppButtonValues : RibbonPart
    {
        Image image;
        public AppButtonValues() { AppButtonMenuItems = List<KryptonContextMenuItemBase>(); }
        public Image AppButtonImage { get { return image; } set { Set(ref image, value); } }
        public ItemList<KryptonContextMenuItemBase> AppButtonMenuItems { get; }
        /// <summary>
        /// AppButtonShowRecentDocs is only kept: the app menu opened in Rebuild lists
        /// AppButtonMenuItems alone, without the recent-documents area Krypton can add.
        /// </summary>
        public bool AppButtonShowRecentDocs { get; set; }
    }

    public class PaletteRibbonGeneral
    {
        public Color DisabledDark { get; set; }
        public Color DisabledLight { get; set; }
        public Color GroupDialogDark { get; set; }
        public Color GroupDialogLight { get; set; }
        public Color GroupSeparatorDark { get; set; }
        public Color GroupSeparatorLight { get; set; }
        public Color MinimizeBarDarkColor { get; set; }
        public Color MinimizeBarLightColor { get; set; }
        public Color QATButtonDarkColor { get; set; }
        public Color QATButtonLightColor { get; set; }
        public Color TabSeparatorColor { get; set; }
        public Color TabSeparatorContextColor { get; set; }
    }

    /// <summary>Colour settings of one ribbon state: kept, not drawn.</summary>
    public class PaletteRibbon
    {
        public PaletteRibbonGeneral RibbonGeneral { get; } = new PaletteRibbonGeneral();
        public PaletteColors RibbonAppButton { get; } = new PaletteColors();
        public PaletteColors RibbonAppMenuDocs { get; } = new PaletteColors();
        public PaletteColors RibbonAppMenuDocsEntry { get; } = new PaletteColors();
        public PaletteColors RibbonAppMenuDocsTitle { get; } = new PaletteColors();
        public PaletteColors RibbonAppMenuInner { get; } = new PaletteColors();
        public PaletteColors RibbonAppMenuOuter { get; } = new PaletteColors();
        public PaletteColors RibbonGroupArea { get; } = new PaletteColors();
        public PaletteColors RibbonGroupButtonText { get; } = new PaletteColors();
        public PaletteColors RibbonGroupCheckBoxText { get; } = new PaletteColors();
        public PaletteColors RibbonGroupCollapsedBack { get; } = new PaletteColors();
        public PaletteColors RibbonGroupCollapsedBorder { get; } = new PaletteColors();
        public PaletteColors RibbonGroupCollapsedFrameBack { get; } = new PaletteColors();
        public PaletteColors RibbonGroupCollapsedFrameBorder { get; } = new PaletteColors();
        public PaletteColors RibbonGroupCollapsedText { get; } = new PaletteColors();
        public PaletteColors RibbonGroupLabelText { get; } = new PaletteColors();
        public PaletteColors RibbonGroupNormalBorder { get; } = new PaletteColors();
        public PaletteColors RibbonGroupNormalTitle { get; } = new PaletteColors();
        public PaletteColors RibbonGroupRadioButtonText { get; } = new PaletteColors();
        public PaletteColors RibbonQATFullbar { get; } = new PaletteColors();
        public PaletteColors RibbonQATMinibarActive { get; } = new PaletteColors();
        public PaletteColors RibbonQATMinibarInactive { get; } = new PaletteColors();
        public PaletteColors RibbonQATOverflow { get; } = new PaletteColors();
        public PaletteColors RibbonTab { get; } = new PaletteColors();
    }

    /// <summary>A flat button that takes no focus; with arrow it draws a drop-down mark.</summary>
    class RibbonButton : Button
    {
        readonly bool arrow, alone;

        internal RibbonButton(string text, Image image, bool big, bool arrow)
        {
            SetStyle(ControlStyles.Selectable, false);
            this.arrow = arrow;
            TabStop = false;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Text = text ?? "";
            Image = image;
            TextImageRelation = big ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            ImageAlign = big ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
            TextAlign = big ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
            alone = Text.Length == 0 && image == null;
            int w = Text.Length == 0 ? 0 : TextRenderer.MeasureText(Text, Font).Width;
            if (arrow && !alone) { Padding = new Padding(0, 0, 10, 0); w += 10; }
            Size = big ? new Size(Math.Max(w, 32) + 6, 66) : new Size((image == null ? 0 : 18) + w + 2, 22);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!arrow) return;
            int x = alone ? (Width - 7) / 2 : Width - 11, y = alone || Height < 30 ? (Height - 4) / 2 : Height - 9;
            e.Graphics.FillPolygon(Enabled ? Brushes.Black : Brushes.Gray, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }

    /// <summary>Docked on top; built of child controls anew, on the next message, after any change to its parts.</summary>
    public class KryptonRibbon : Control, ISupportInitialize
    {
        KryptonRibbonTab selected;
        bool pending;
        readonly ToolTip tips = new ToolTip { ShowAlways = true };
        readonly KryptonContextMenu appMenu = new KryptonContextMenu();

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            RibbonTabs = Own<KryptonRibbonTab>(this, Dirty);
            QATButtons = Own<Component>(this, Dirty);
            RibbonAppButton = new AppButtonValues { Owner = this };
        }

        internal static ItemList<T> Own<T>(object owner, Action changed)
        {
            return new ItemList<T> { Changed = i => { if (i is RibbonPart) ((RibbonPart)(object)i).Owner = owner; changed(); } };
        }

        public ItemList<KryptonRibbonTab> RibbonTabs { get; }
        public ItemList<Component> QATButtons { get; }
        public AppButtonValues RibbonAppButton { get; }
        public KryptonRibbonTab SelectedTab { get { return selected; } set { selected = value; Dirty(); } }
        /// <summary>
        /// SelectedContext and QATUserChange are only kept. Krypton uses them for contextual tab
        /// sets and for letting the user customise the quick-access bar; this stub does neither.
        /// </summary>
        public string SelectedContext { get; set; }
        public bool QATUserChange { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteRibbon OverrideFocus { get; } = new PaletteRibbon();
        public PaletteRibbon StateCommon { get; } = new PaletteRibbon();
        public PaletteRibbon StateNormal { get; } = new PaletteRibbon();
        public PaletteRibbon StateDisabled { get; } = new PaletteRibbon();
        public PaletteRibbon StatePressed { get; } = new PaletteRibbon();
        public PaletteRibbon StateTracking { get; } = new PaletteRibbon();
        public PaletteRibbon StateCheckedNormal { get; } = new PaletteRibbon();
        public PaletteRibbon StateCheckedTracking { get; } = new PaletteRibbon();
        public PaletteRibbon StateContextNormal { get; } = new PaletteRibbon();
        public PaletteRibbon StateContextTracking { get; } = new PaletteRibbon();
        public PaletteRibbon StateContextCheckedNormal { get; } = new PaletteRibbon();
        public PaletteRibbon StateContextCheckedTracking { get; } = new PaletteRibbon();

        public void BeginInit() { }
        public void EndInit() { }

        internal void Dirty()
        {
            if (pending) return;
            pending = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Dirty();
        }

        internal void Tip(Control c, string title, string body)
        {
            string s = string.Join("\n", new[] { title, body }.Where(t => !string.IsNullOrEmpty(t)));
            if (s.Length > 0) tips.SetToolTip(c, s);
        }

        /// <summary>Row 1: app button and quick-access buttons; row 2: tab headers; below: the selected tab's
        /// groups; where they do not fit, groups from the right go to Medium, then to Small, where that is narrower.</summary>
        void Rebuild()
        {
            pending = false;
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToArray()) Drop(c);
            tips.RemoveAll();
            var app = new RibbonButton(null, null, false, false)
            {
                BackgroundImage = RibbonAppButton.AppButtonImage, BackgroundImageLayout = ImageLayout.Zoom, Bounds = new Rectangle(2, 1, 30, 22), BackColor = Color.SteelBlue
            };
            app.Click += (s, e) => appMenu.Show(app, RibbonAppButton.AppButtonMenuItems);
            Controls.Add(app);
            int x = 36;
            foreach (KryptonRibbonQATButton q in QATButtons.OfType<KryptonRibbonQATButton>().Where(q => q.Visible))
            {
                var b = new RibbonButton(null, q.Image, false, false) { Bounds = new Rectangle(x, 1, 22, 22) };
                b.FlatAppearance.BorderSize = 1;
                b.FlatAppearance.BorderColor = Color.LightSteelBlue;
                b.Click += (s, e) => q.PerformClick();
                Tip(b, q.Text, null);
                Controls.Add(b);
                x += 23;
            }
            KryptonRibbonTab cur = selected != null && selected.Visible && RibbonTabs.Contains(selected) ? selected : RibbonTabs.FirstOrDefault(t => t.Visible);
            x = 2;
            foreach (KryptonRibbonTab t in RibbonTabs.Where(t => t.Visible))
            {
                var b = new RibbonButton(t.Text, null, false, false) { Location = new Point(x, 24), BackColor = t == cur ? Color.White : Color.Transparent };
                b.Click += (s, e) => SelectedTab = t;
                Controls.Add(b);
                x += b.Width + 2;
            }
            var body = new Panel { Bounds = new Rectangle(0, 46, Width, Height - 46), BackColor = Color.White, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Controls.Add(body);
            var groups = cur == null ? new KryptonRibbonGroup[0] : cur.Groups.Where(g => g.Visible).ToArray();
            int h = body.Height - 6, n = groups.Length;
            int[][] w = groups.Select(g => new[] { 2, 1, 0 }.Select(l => { Control p = MakeGroup(g, h, (GroupItemSize)l); int pw = p.Width; Drop(p); return pw; }).ToArray()).ToArray();
            int[] lv = new int[n];
            for (int l = 1; l < 3; l++)
                for (int i = n - 1; i >= 0; i--)
                    if (Enumerable.Range(0, n).Sum(j => w[j][lv[j]] + 3) > body.Width && w[i][l] < w[i][lv[i]]) lv[i] = l;
            x = 3;
            for (int i = 0; i < n; i++)
            {
                Control p = MakeGroup(groups[i], h, (GroupItemSize)(2 - lv[i]));
                p.Location = new Point(x, 3);
                body.Controls.Add(p);
                x += p.Width + 3;
            }
            ResumeLayout();
        }

        /// <summary>A box of the group's items over its caption: a triple's items at most max (at least its
        /// MinimumSize) side by side when Large, else like lines' items, at most Medium, three to a column.</summary>
        Control MakeGroup(KryptonRibbonGroup g, int h, GroupItemSize max)
        {
            var p = new Panel { Height = h };
            p.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.LightSteelBlue, 0, 0, p.Width - 1, p.Height - 1);
            int x = 3;
            foreach (KryptonRibbonGroupContainer c in g.Items)
            {
                if (c is KryptonRibbonGroupSeparator)
                {
                    p.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Bounds = new Rectangle(x + 2, 3, 2, h - 24) });
                    x += 7;
                    continue;
                }
                var t = c as KryptonRibbonGroupTriple;
                GroupItemSize size = t != null && t.MinimumSize > max ? t.MinimumSize : t == null && max == GroupItemSize.Large ? GroupItemSize.Medium : max;
                bool big = size == GroupItemSize.Large;
                int col = 0, n = 0;
                foreach (KryptonRibbonGroupItem i in c.Items.Where(i => i.Visible))
                {
                    Control k = i.Make(this, size);
                    if (big) { k.Location = new Point(x, 3); x += k.Width + 1; }
                    else
                    {
                        if (n == 3) { x += col + 3; col = n = 0; }
                        k.Location = new Point(x, 3 + n++ * 22 + (22 - k.Height) / 2);
                        col = Math.Max(col, k.Width);
                    }
                    p.Controls.Add(k);
                }
                x += col + 3;
            }
            int w = Math.Max(Math.Max(x, g.MinimumWidth), TextRenderer.MeasureText(g.TextLine1 ?? "", Font).Width + (g.HasLauncher ? 24 : 8));
            p.Width = w;
            if (g.HasLauncher)
            {
                var l = new RibbonButton(null, null, false, true) { Bounds = new Rectangle(w - 15, h - 16, 13, 14) };
                l.Click += (s, e) => g.Launch();
                p.Controls.Add(l);
            }
            p.Controls.Add(new Label { Text = g.TextLine1, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.DimGray, Bounds = new Rectangle(1, h - 17, w - 2, 16) });
            return p;
        }

        /// <summary>Removes a built control; a group text box is only taken out, as its part keeps it.</summary>
        static void Drop(Control c)
        {
            foreach (Control k in c.Controls.Cast<Control>().ToArray()) Drop(k);
            if (c is TextBox) c.Parent = null; else c.Dispose();
        }

        /// <summary>Runs the button, quick-access button or menu item whose ShortcutKeys are pressed.</summary>
        internal bool Shortcut(Keys keys)
        {
            foreach (KryptonRibbonTab t in RibbonTabs)
                foreach (KryptonRibbonGroup g in t.Groups)
                    foreach (KryptonRibbonGroupContainer c in g.Items)
                        foreach (KryptonRibbonGroupButton b in c.Items.OfType<KryptonRibbonGroupButton>().Where(b => b.Visible && b.Enabled))
                        {
                            if (b.ShortcutKeys == keys) { b.PerformClick(); return true; }
                            if (b.KryptonContextMenu != null && KryptonContextMenu.Shortcut(b.KryptonContextMenu.Items, keys)) return true;
                        }
            foreach (KryptonRibbonQATButton q in QATButtons.OfType<KryptonRibbonQATButton>())
                if (q.Visible && q.ShortcutKeys == keys) { q.PerformClick(); return true; }
            return KryptonContextMenu.Shortcut(RibbonAppButton.AppButtonMenuItems, keys);
        }
    }
}
