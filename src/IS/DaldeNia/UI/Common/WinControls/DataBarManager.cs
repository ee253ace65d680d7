using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.XtraBars;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Bar manager whose bars show the toolbars (BarModel) of a view model: one item a command,
    /// enabled while the command can run, running it when clicked, in the colour of a legend entry.
    /// </summary>
    public class DataBarManager : BarManager
    {
        private ObservableCollection<BarModel> _barsCollection;
        private IEditableDataViewModel _viewModel;

        public DataBarManager()
        {
        }

        /// <summary>A bar manager that the container (a designer's components) disposes.</summary>
        public DataBarManager(IContainer container)
            : base(container)
        {
        }

        public IEditableDataViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (_viewModel is INotifyPropertyChanged oldModel) oldModel.PropertyChanged -= OnViewModelPropertyChanged;
                _viewModel = value;
                BarsCollection = value?.Bars;
                if (_viewModel is INotifyPropertyChanged newModel) newModel.PropertyChanged += OnViewModelPropertyChanged;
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
                WatchCommands();
                if (_barsCollection == null) return;
                _barsCollection.CollectionChanged += OnBarsChanged;
                FillToolBar(this, _barsCollection);
            }
        }

        private readonly List<ObservableCollection<ICommand>> _watchedCommands = new List<ObservableCollection<ICommand>>();

        /// <summary>
        /// Listens to the commands of the toolbars and of their groups, so that commands added
        /// after a toolbar (or group) was shown are shown too.
        /// </summary>
        private void WatchCommands()
        {
            foreach (var commands in _watchedCommands)
                commands.CollectionChanged -= OnBarsChanged;
            _watchedCommands.Clear();
            if (_barsCollection == null) return;
            foreach (var bar in _barsCollection)
                WatchCommands(bar.Commands);
        }

        private void WatchCommands(ObservableCollection<ICommand> commands)
        {
            if (_watchedCommands.Contains(commands)) return;
            commands.CollectionChanged += OnBarsChanged;
            _watchedCommands.Add(commands);
            foreach (var group in commands.OfType<MyGroupCommand>())
                WatchCommands(group.Commands);
        }

        /// <summary>A view model that built its bars again (property "Bars") gets them shown anew.</summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Bars" && _barsCollection != null)
            {
                WatchCommands();
                FillToolBar(this, _barsCollection);
            }
        }

        private void OnBarsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            WatchCommands();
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
            var myCommand = command as MyCommand;
            item.Caption = myCommand?.Caption ?? "";
            item.Glyph = myCommand?.SmallGlyph ?? myCommand?.LargeGlyph;
            var color = (command as MyParentCommand)?.Color;
            if (color != null)
                item.Appearance.BackColor = color.Value;
            item.Enabled = command.CanExecute(null);
            command.CanExecuteChanged += (s, e) => item.Enabled = command.CanExecute(null);
            if (myCommand != null)
            {
                item.Visibility = myCommand.IsVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
                myCommand.VisibleChanged += (s, e) => item.Visibility = myCommand.IsVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
            Items.Add(item);
            return item;
        }
    }
}
