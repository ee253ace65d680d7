namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Layout of the printed check-up ticket, passed to PrintCheckupNew as the number of years
    /// taken off the next check-up year on the ticket: Newest prints the year as it is, New prints
    /// it three years earlier (the values the other-inspectorate window passes for the same two
    /// menu items).
    /// </summary>
    public static class PrintTicketCheckupType
    {
        public const int Newest = 0;
        public const int New = 3;
    }
}
