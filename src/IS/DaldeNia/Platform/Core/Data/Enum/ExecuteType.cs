namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// How an edit window is opened. The code names the same mode under several names (a new
    /// record is Create, Insert, Add, New or CREATE; a change Edit, Update or CheckEditing; a
    /// read-only look View, Show, Read or ReadOnly, and as the registers' and dialogs' Show also
    /// Open, OpenOperation or Parent), so each group shares one value; the other modes are the
    /// operation windows' own.
    /// </summary>
    public enum ExecuteType
    {
        None = 0,
        Create = 1,
        Insert = Create,
        Add = Create,
        New = Create,
        Update = 2,
        Edit = Update,
        CheckEditing = Update,
        ReadOnly = 3,
        View = ReadOnly,
        Show = ReadOnly,
        Read = ReadOnly,
        Open = ReadOnly,
        OpenOperation = ReadOnly,
        Parent = ReadOnly,
        CREATE = Create,
        // The operation windows' own modes follow the shared ones (after CREATE the count would
        // start again from Create + 1, making Clone an Update). A new record made from a stored
        // one is Clone or CopyAdd.
        Clone = ReadOnly + 1,
        CopyAdd = Clone,
        Continue,
        Reissue,
        Reregistration,
        Registration,
        Request,
        Native,
        Get,
        OpenByKPP,
        OpenByEPGUStatement,
        FromPGU,
        AddByEPGU,
        AddByOldRules,
        CreateFromEPGU,
        CarChangeOperationEdit,
        UpdateCorrect,
        Approvance,
        PRE_EXECUTE,
        EXECUTE,
        СReduplication
    }

    /// <summary>How a list window is opened: as a plain list, or to pick a row.</summary>
    public enum DataFormExecuteType
    {
        Edit = 0,
        Select = 1,
        Choose = Select,
        SelectItem = Select,
        ChildSelect = Select,
        Add = Select
    }
}
