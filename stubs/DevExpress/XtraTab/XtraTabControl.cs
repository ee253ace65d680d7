// Stand-in for DevExpress.XtraTab (DevExpress WinForms, not served here): XtraTabControl and XtraTabPage
// as a Windows Forms TabControl and TabPage, with pages that can be hidden (PageVisible) and the
// SelectedPageChanged event raised when the user or the code chooses another page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>Arguments of XtraTabControl.SelectedPageChanged; the new page is the control's SelectedTabPage.</summary>
    public class TabPageChangedEventArgs : EventArgs
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection pages;
        private XtraTabPage pendingPage;
        private int pendingIndex = -1;
        private XtraTabPage current;
        private int initCount;
        private bool syncing;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
        }

        /// <summary>All pages, hidden ones included, in their order; the tab strip shows those with PageVisible.</summary>
        public new XtraTabPageCollection TabPages
        {
            get { return pages; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage ?? pendingPage; }
            set
            {
                if (value != null && base.TabPages.Contains(value))
                {
                    pendingPage = null;
                    pendingIndex = -1;
                    SelectedTab = value;
                }
                else
                {
                    // The designer chooses the page before it adds the pages.
                    pendingPage = value;
                    pendingIndex = -1;
                }
            }
        }

        /// <summary>Index of the selected page in TabPages.</summary>
        public int SelectedTabPageIndex
        {
            get
            {
                XtraTabPage page = SelectedTabPage;
                return page != null && pages.Contains(page) ? pages.IndexOf(page) : pendingIndex;
            }
            set
            {
                if (value >= 0 && value < pages.Count)
                {
                    SelectedTabPage = pages[value];
                }
                else
                {
                    pendingPage = null;
                    pendingIndex = value;
                }
            }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            SyncPages();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing)
            {
                RaiseIfChanged();
            }
        }

        /// <summary>Shows the visible pages in the tab strip, in collection order, and applies a pending selection.</summary>
        internal void SyncPages()
        {
            if (initCount > 0)
            {
                return;
            }
            syncing = true;
            try
            {
                List<XtraTabPage> visible = new List<XtraTabPage>();
                foreach (XtraTabPage page in pages)
                {
                    if (page.PageVisible)
                    {
                        visible.Add(page);
                    }
                }
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                {
                    if (!(base.TabPages[i] is XtraTabPage page) || !visible.Contains(page))
                    {
                        base.TabPages.RemoveAt(i);
                    }
                }
                for (int i = 0; i < visible.Count; i++)
                {
                    if (i >= base.TabPages.Count || base.TabPages[i] != visible[i])
                    {
                        base.TabPages.Remove(visible[i]);
                        base.TabPages.Insert(i, visible[i]);
                    }
                }
                XtraTabPage wanted = pendingPage
                    ?? (pendingIndex >= 0 && pendingIndex < pages.Count ? pages[pendingIndex] : null);
                if (wanted != null && base.TabPages.Contains(wanted))
                {
                    pendingPage = null;
                    pendingIndex = -1;
                    SelectedTab = wanted;
                }
            }
            finally
            {
                syncing = false;
            }
            RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            XtraTabPage page = SelectedTab as XtraTabPage;
            if (page != current)
            {
                current = page;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
            }
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>False takes the page's tab out of the tab strip; True puts it back in its place.</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible != value)
                {
                    pageVisible = value;
                    Owner?.SyncPages();
                }
            }
        }

        internal XtraTabControl Owner { get; set; }
    }

    /// <summary>The pages of an XtraTabControl.</summary>
    public class XtraTabPageCollection : NotifyingCollection<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
            : base(owner.SyncPages)
        {
            this.owner = owner;
        }

        private protected override void ItemAdded(XtraTabPage item)
        {
            item.Owner = owner;
        }

        private protected override void ItemRemoved(XtraTabPage item)
        {
            item.Owner = null;
        }
    }
}
