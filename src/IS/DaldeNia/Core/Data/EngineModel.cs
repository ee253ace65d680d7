/*
 * Reference data for an engine model: its name and the optional power values EnginePowerKW and
 * EnginePowerLS plus engine volume, each null when unknown; MarkEngineModel links models to makes.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>An engine model with its power data.</summary>
    public class EngineModel : DomainObject
    {
        public string Name { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public decimal? EnginePowerLS { get; set; }

        public decimal? EngineVolume { get; set; }
    }
}
