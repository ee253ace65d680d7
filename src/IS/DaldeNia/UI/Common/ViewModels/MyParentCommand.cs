using System;
using System.Drawing;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>The kind of a command shown under a parent (group) command of the bar.</summary>
    public enum MyParentCommandType
    {
        /// <summary>No particular kind.</summary>
        Нет,

        /// <summary>A command that makes a new operation or document.</summary>
        Add,

        /// <summary>A command that prints a document.</summary>
        Print,

        /// <summary>A legend entry of the window's own list: its caption tells what its colour marks.</summary>
        Local,

        /// <summary>A command that changes the selected record.</summary>
        Edit,

        /// <summary>A command that runs its action as an ordinary menu item.</summary>
        UsualExecute,

        /// <summary>A command that works on the data of the selected row.</summary>
        Data,

        /// <summary>A command that opens a window to look at data.</summary>
        View,

        /// <summary>A command that only holds the commands under it.</summary>
        ParentCommand,

        /// <summary>An entry of a colour legend: no action, its colour and caption.</summary>
        Colorer,

        /// <summary>A plain command with nothing particular about it.</summary>
        Empty,

        /// <summary>A command of no particular kind (as Нет).</summary>
        None,

        /// <summary>A legend entry: its caption tells what rows of its colour are.</summary>
        Colored,

        /// <summary>A command that starts a new group of its bar or menu.</summary>
        BeginGroup,

        /// <summary>A command that runs its action (shows, prints, loads or saves).</summary>
        Act,

        /// <summary>An entry of a colour legend: no action, its colour and caption.</summary>
        Memento,

        /// <summary>A command that makes a record for the selected row (offered while the list is open for changes).</summary>
        IsReadOnly,

        /// <summary>A plain entry of its parent (group) command's list.</summary>
        Parent
    }

    /// <summary>A command shown under a parent (group) command of the bar or menu.</summary>
    public class MyParentCommand : MyCommand
    {
        /// <summary>A command always enabled.</summary>
        public MyParentCommand(MyParentCommandType type, Action execute)
            : this(type, execute, true)
        {
        }

        public MyParentCommand(MyParentCommandType type, Action execute, bool isEnabled)
            : base(execute, isEnabled)
        {
            Type = type;
        }

        /// <summary>A legend entry: the colour that rows of its caption's kind are shown in (enabled, so that its caption reads plainly).</summary>
        public MyParentCommand(MyParentCommandType type, Action execute, Color color)
            : this(type, execute)
        {
            Color = color;
        }

        /// <summary>The colour of a legend entry, null for other commands.</summary>
        public Color? Color { get; private set; }

        /// <summary>The kind of the command.</summary>
        public MyParentCommandType Type { get; private set; }
    }
}
