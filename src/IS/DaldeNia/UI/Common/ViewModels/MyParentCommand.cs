using System;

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
        Print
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

        /// <summary>The kind of the command.</summary>
        public MyParentCommandType Type { get; private set; }
    }
}
