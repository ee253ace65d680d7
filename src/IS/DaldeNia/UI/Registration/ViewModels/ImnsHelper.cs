using System;
using System.Collections.Generic;
using System.Globalization;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>Helpers of the export to the tax service.</summary>
    public static class ImnsHelper
    {
        /// <summary>
        /// A data error of the export: with the log on it is added as a line of the log text and
        /// the export goes on, otherwise it is thrown and stops the export.
        /// </summary>
        public static void LogOrShowException(bool isLogTxt, string message, ref string filePart)
        {
            if (!isLogTxt)
                throw new ApplicationException(message);
            filePart += Environment.NewLine + message;
        }

        /// <summary>Horse powers in one kilowatt.</summary>
        private const decimal LsInKw = 1.35962m;

        /// <summary>
        /// With calculate set, fills the engine power that a row lacks from the other unit (one
        /// kilowatt is 1.35962 horse powers), with its text; rows that have both or neither stay.
        /// </summary>
        public static void CalculateEnginePower(bool calculate, ref List<CarImnsView> records)
        {
            if (!calculate || records == null)
                return;
            foreach (var row in records)
            {
                if ((row.EnginePowerKW ?? 0) == 0 && (row.EnginePowerLS ?? 0) > 0)
                {
                    row.EnginePowerKW = Math.Round(row.EnginePowerLS.Value / LsInKw, 2);
                    row.EnginePowerKWText = row.EnginePowerKW.Value.ToString("0.00", CultureInfo.InvariantCulture);
                }
                else if ((row.EnginePowerLS ?? 0) == 0 && (row.EnginePowerKW ?? 0) > 0)
                {
                    row.EnginePowerLS = Math.Round(row.EnginePowerKW.Value * LsInKw, 2);
                    row.EnginePowerLSText = row.EnginePowerLS.Value.ToString("0.00", CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
