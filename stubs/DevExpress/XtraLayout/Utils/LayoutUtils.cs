// Stand-in for DevExpress.XtraLayout.Utils (DevExpress WinForms, not served here): the item visibility,
// the paddings of layout items and groups, and the collection that holds a group's items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Whether a layout item takes part in the layout: Never hides it and frees its space. A bound
    /// bool gives Always (true) or Never (false).
    /// </summary>
    [TypeConverter(typeof(LayoutVisibilityConverter))]
    public enum LayoutVisibility { Always, Never }

    /// <summary>Reads a LayoutVisibility from its name or from a bool (a Visibility bound to a flag).</summary>
    public class LayoutVisibilityConverter : EnumConverter
    {
        public LayoutVisibilityConverter()
            : base(typeof(LayoutVisibility))
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is bool flag)
                return flag ? LayoutVisibility.Always : LayoutVisibility.Never;
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>Space around the content of a layout item or group, in pixels.</summary>
    public struct Padding
    {
        /// <summary>The designer files pass the horizontal pair first: (left, right, top, bottom).</summary>
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }

    /// <summary>The items of a layout group (or the pages of a tabbed group), in the order they were added.</summary>
    public class BaseItemCollection : Collection<BaseLayoutItem>
    {
        private readonly BaseLayoutItem owner;

        internal BaseItemCollection(BaseLayoutItem owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            // An item belongs to one group: adding it here takes it out of the group it was in.
            BaseItemCollection previous = item.Parent?.ChildItems;
            if (previous != null && previous != this)
            {
                previous.Remove(item);
            }
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.RequestLayout();
        }

        protected override void SetItem(int index, BaseLayoutItem item)
        {
            BaseLayoutItem old = this[index];
            old.Parent = null;
            old.HideViews();
            base.SetItem(index, item);
            item.Parent = owner;
            owner.RequestLayout();
        }

        protected override void RemoveItem(int index)
        {
            BaseLayoutItem item = this[index];
            base.RemoveItem(index);
            item.Parent = null;
            item.HideViews();
            owner.RequestLayout();
        }

        protected override void ClearItems()
        {
            foreach (BaseLayoutItem item in this)
            {
                item.Parent = null;
                item.HideViews();
            }
            base.ClearItems();
            owner.RequestLayout();
        }
    }
}
