namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>Regions of Russia, valued as their codes (Region.Code, Current.RegionCode).</summary>
    public enum RussianRegion
    {
        РЕСПУБЛИКА_БАШКОРТОСТАН = 2,
        БЕЛГОРОДСКАЯ_ОБЛАСТЬ = 31,
        ЯМАЛО_НЕНЕЦКИЙ_АВТОНОМНЫЙ_ОКРУГ = 89
    }
}
