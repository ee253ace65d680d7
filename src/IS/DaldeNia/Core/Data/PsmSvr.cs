using System;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>The registration certificate (СВР) given by one operation of a car, as listed by CarOperationDAO.GetCarPsmSvr.</summary>
    public class PsmSvr
    {
        public long OperationId { get; set; }

        public DateTime? OperationDate { get; set; }

        public string SvrSerie { get; set; }

        public int? SvrNumber { get; set; }
    }
}
