/*
 * Records one car reported stolen with its owner, make, plate, unit numbers and document numbers,
 * all as plain values with no link to a Car record. The PSM and SVR numbers are int? while their
 * series are text, so any leading zeros in a number are not kept.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A car reported stolen (wanted); it counts as stolen while DateReturn is empty.
    /// </summary>
    public class Stealing : DomainObject
    {
        public DateTime? StealingDate { get; set; }

        public DateTime? DateReturn { get; set; }

        public string OwnerName { get; set; }

        public string Mark { get; set; }

        public string GrzNumber { get; set; }

        public string VIN { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string TransmissionNumber { get; set; }

        public string MainAxleNumber { get; set; }

        public string PsmSerie { get; set; }

        public int? PsmNumber { get; set; }

        public string SvrSerie { get; set; }

        public int? SvrNumber { get; set; }
    }
}
