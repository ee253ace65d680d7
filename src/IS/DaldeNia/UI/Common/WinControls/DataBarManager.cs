using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DevExpress.XtraBars;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Bar manager whose bars show the toolbars (BarModel) of a view model: one item a command,
    /// enabled while the command can run, running it when clicked.
    /// </summary>
    public class DataBarManager : BarManager
    {
        private ObservableCollection<BarModel> _barsCollection;
        private IAbstractDataViewModel _viewModel;

        public IAbstractDataViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                BarsCollection = value?.Bars;
            }
        }

        /// <summary>The toolbars shown; the bars are built again when the collection changes.</summary>
        public ObservableCollection<BarModel> BarsCollection
        {
            get { return _barsCollection; }
            set
            {
                if (_barsCollection != null) _barsCollection.CollectionChanged -= OnBarsChanged;
                _barsCollection = value;
                if (_barsCollection == null) return;
                _barsCollection.CollectionChanged += OnBarsChanged;
                FillToolBar(this, _barsCollection);
            }
        }

        private void OnBarsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            FillToolBar(this, _barsCollection);
        }

        /// <summary>Fills the manager's bars (the first, the second, ...) with the toolbars' commands.</summary>
        public static void FillToolBar(DataBarManager manager, IList<BarModel> bars)
        {
            for (int i = 0; i < bars.Count; i++)
            {
                if (manager.Bars.Count <= i)
                    manager.Bars.Add(new Bar { BarName = "Tools" + i, DockStyle = BarDockStyle.Top, DockRow = i });
                var bar = manager.Bars[i];
                bar.LinksPersistInfo.Clear();
                foreach (var command in bars[i].Commands)
                    bar.LinksPersistInfo.Add(new LinkPersistInfo(manager.CreateItem(command)));
            }
        }

        private BarItem CreateItem(ICommand command)
        {
            BarItem item;
            var group = command as MyGroupCommand;
            if (group != null)
            {
                var subItem = new BarSubItem();
                foreach (var child in group.Commands)
                    subItem.LinksPersistInfo.Add(new LinkPersistInfo(CreateItem(child)));
                item = subItem;
            }
            else
            {
                item = new BarButtonItem();
                item.ItemClick += (s, e) => command.Execute(null);
            }
            item.Caption = (command as MyCommand)?.Caption ?? "";
            item.Enabled = command.CanExecute(null);
            command.CanExecuteChanged += (s, e) => item.Enabled = command.CanExecute(null);
            Items.Add(item);
            return item;
        }
    }
}
