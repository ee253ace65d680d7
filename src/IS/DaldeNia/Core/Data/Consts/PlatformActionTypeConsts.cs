using System;
using System.Collections.Generic;
using System.Linq;

namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Ids of the paid action types' actions (rows of ActionType), and the check-up action of each
    /// vehicle category.
    /// </summary>
    public static class PlatformActionTypeConsts
    {
        public const long CarWriteOff = 1;

        public const long ChangePsmDeregistration = 2;

        public const long ChangePsmRegistration = 3;

        public const long IssueGrz = 4;

        public const long IssueGrzWithMembrane = 5;

        public const long IssueOrContinueActOfCheckup = 6;

        public const long IssueOrContinueActOfCheckupNewTechnic = 7;

        public const long MortgageOneCarOperation = 8;

        public const long MortgageGroupOperation = 9;

        public const long ReissueGrz = 10;

        /// <summary>Issue of a car's check-up certificate.</summary>
        public const long IssueCheckup = 21;

        /// <summary>Issue of a trailer's check-up certificate.</summary>
        public const long IssueCheckupTrailer = 22;

        /// <summary>Issue of a new trailer's check-up certificate.</summary>
        public const long IssueCheckupTrailerNewTechnic = 23;

        /// <summary>The check-up action of each category the check-up forms offer.</summary>
        private static readonly Dictionary<string, long> CheckupByCategory = new Dictionary<string, long>
        {
            { "AI", 11 },
            { "AII", 12 },
            { "AIII", 13 },
            { "AIV", 14 },
            { "B", 15 },
            { "C", 16 },
            { "D", 17 },
            { "E", 18 },
            { "F", 19 },
            { "ПРИЦЕП", 20 },
        };

        /// <summary>
        /// The check-up action of the category (e.g. "B"); case and spaces are ignored, so the
        /// category codes "A I" and "AI" are the same.
        /// </summary>
        public static long GetCheckupByCategory(string category)
        {
            long id;
            var key = category == null ? null : new string(category.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();
            if (key == null || !CheckupByCategory.TryGetValue(key, out id))
                throw new ArgumentException("Неизвестная категория: " + category, "category");
            return id;
        }

        /// <summary>The check-up actions of all categories.</summary>
        public static List<long> GetCheckupByCategoryList()
        {
            return CheckupByCategory.Values.ToList();
        }

        /// <summary>The category of the check-up action, null when the action is no category's check-up.</summary>
        public static string GetCategoryByCheckup(long actionTypeId)
        {
            return CheckupByCategory.Where(x => x.Value == actionTypeId).Select(x => x.Key).FirstOrDefault();
        }
    }
}
