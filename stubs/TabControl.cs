// Stand-in for the tab control of the Crownwood.Magic library, which no registry serves: a small
// working tab control built on System.Windows.Forms.TabControl, with only what the program uses.
using System;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public enum HideTabsModes { ShowAlways }

        public HideTabsModes HideTabsMode { get; set; }

        /// <summary>Raised whenever the selected page changes.</summary>
        public event EventHandler SelectionChanged;

        public new TabPageCollection TabPages
        {
            get { return new TabPageCollection(this); }
        }

        public new TabPage SelectedTab
        {
            get { return base.SelectedTab as TabPage; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        public new class TabPageCollection
        {
            private readonly System.Windows.Forms.TabControl owner;

            internal TabPageCollection(System.Windows.Forms.TabControl owner)
            {
                this.owner = owner;
            }

            /// <summary>A page marked Selected before it is added comes forward once added.</summary>
            public void Add(TabPage page)
            {
                bool selected = page.Selected;
                owner.TabPages.Add(page);
                if (selected)
                    owner.SelectedTab = page;
            }

            /// <summary>The page with this title, or null.</summary>
            public TabPage this[string title]
            {
                get
                {
                    foreach (TabPage page in owner.TabPages)
                    {
                        if (page.Title == title)
                            return page;
                    }
                    return null;
                }
            }
        }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        private bool selected;

        /// <summary>The control fills the page.</summary>
        public TabPage(string title, Control control, ImageList imageList, int imageIndex) : base(title)
        {
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            ImageIndex = imageIndex;
        }

        public string Title
        {
            get { return Text; }
        }

        /// <summary>Setting it brings the page forward; before the page is added, it is kept until Add.</summary>
        public bool Selected
        {
            get
            {
                System.Windows.Forms.TabControl owner = Parent as System.Windows.Forms.TabControl;
                return owner == null ? selected : owner.SelectedTab == this;
            }
            set
            {
                selected = value;
                System.Windows.Forms.TabControl owner = Parent as System.Windows.Forms.TabControl;
                if (value && owner != null)
                    owner.SelectedTab = this;
            }
        }
    }
}
