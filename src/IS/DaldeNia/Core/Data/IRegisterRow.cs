using System;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A register row: its operation's inspectorate and date, by which registers list their rows.</summary>
    public interface IRegisterRow
    {
        long? Inspectorate_Id { get; }

        DateTime? OperationDate { get; }
    }
}
