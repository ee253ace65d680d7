namespace IS.DaldeNia.UI.AdministrativeViolation.ViewModel
{
    /// <summary>Who commits the administrative violation: the kind the protocol is written for.</summary>
    public enum ViolationAgent : long
    {
        /// <summary>A physical person.</summary>
        PhisLabel = 1,

        /// <summary>A juridical person.</summary>
        JuridLabel = 2,

        /// <summary>An official (a physical person acting in office).</summary>
        OfficialLabel = 3
    }
}
