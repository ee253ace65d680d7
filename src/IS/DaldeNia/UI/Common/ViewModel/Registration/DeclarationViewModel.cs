using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModel.Registration
{
    /// <summary>The declaration of the consolidated inspection report: its rows, inspectorate and inspectors.</summary>
    public class DeclarationViewModel
    {
        public List<ReportKCH1ConsolidatedView> DeclarationKCH1List { get; set; }
    }

    /// <summary>Selection of the declaration's rows.</summary>
    public static class DeclarationExtensions
    {
        /// <summary>The rows that satisfy the predicate, in their order.</summary>
        public static IEnumerable<T> Filter<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.Where(predicate);
        }
    }
}
