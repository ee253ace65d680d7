namespace IS.DaldeNia.UI.Registration
{
    /// <summary>One option of a window's print settings: whether the region uses it.</summary>
    public class DisplayFormOption
    {
        public bool IsUsed { get; set; }
    }

    /// <summary>
    /// Print settings of a car operation window. These base settings use none of the options
    /// (the blanks are printed in their common form); the settings of a region switch on the
    /// options that the region uses.
    /// </summary>
    public class BaseCarOperationDisplayFormSettings
    {
        /// <summary>SVR: the district is removed from the owner's address.</summary>
        public DisplayFormOption PrintSvrWithCutAddress { get; } = new DisplayFormOption();

        /// <summary>SVR: a missing unit number is printed as "Отсутствует".</summary>
        public DisplayFormOption PrintSvrWithOtherEmptyNumber { get; } = new DisplayFormOption();

        /// <summary>SVR: the PSM is printed with its issue date.</summary>
        public DisplayFormOption PrintSvrWithDatePSM { get; } = new DisplayFormOption();

        /// <summary>SVR: the inspector's name is left blank.</summary>
        public DisplayFormOption PrintSvrWithoutInspectorate { get; } = new DisplayFormOption();

        /// <summary>SVR: a legal owner's name of 21 to 24 characters is split over two lines.</summary>
        public DisplayFormOption PrintSvrWithTwoLineOwner { get; } = new DisplayFormOption();

        /// <summary>SVR: the mark is printed over two lines in a smaller font.</summary>
        public DisplayFormOption PrintSvrWithTwoLineMark { get; } = new DisplayFormOption();

        /// <summary>PSM: the pages of the other positions are printed without the special notes page.</summary>
        public DisplayFormOption IsPsmPostionsWithoutSpecNotes { get; } = new DisplayFormOption();
    }
}
