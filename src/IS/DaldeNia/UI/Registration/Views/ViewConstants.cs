namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>Pages of the registration window that the view model switches to.</summary>
    public static class ViewConstants
    {
        /// <summary>The page of the car's data (owner, car, engine, plates and blanks).</summary>
        public const int TAB_CAR_CARINFO = 0;

        /// <summary>The page of the other presented documents and the aggregate documents.</summary>
        public const int TAB_CAR_MARKINFO = 1;
    }
}
