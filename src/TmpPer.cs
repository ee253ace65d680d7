namespace IS.DaldeNia.UI.Registration.WinForms
{
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.UI.Common.ViewModels;
    public class PersonOperationEditWinForm : IExecutableForm<PersonView>
    {
        public void Execute(ExecuteType executeType, PersonView item, AfterExecuteAction<PersonView> afterExecute = null, params object[] properties) { }
    }
    public class SelectPersonDataWinForm : IExecutableDataForm<PersonView>
    {
        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<PersonView> afterExecute = null, params object[] properties) { }
    }
}
