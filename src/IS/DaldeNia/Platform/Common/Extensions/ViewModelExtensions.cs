using System;
using System.Collections.Generic;
using System.Linq;

namespace IS.DaldeNia.Platform.Common.Extensions
{
    public static class ViewModelExtensions
    {
        /// <summary>
        /// Runs on the target the setup actions that the opener handed over among the window's
        /// properties (each a list of actions on the view model).
        /// </summary>
        public static void LoadProperties<T>(this T viewModel, object[] properties, T target)
        {
            if (properties == null)
                return;
            foreach (var action in properties.OfType<IEnumerable<Action<T>>>().SelectMany(x => x))
                action(target);
        }
    }
}
