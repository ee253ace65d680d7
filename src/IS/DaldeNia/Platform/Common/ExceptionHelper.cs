using System;
using System.Collections.Generic;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>Texts of errors for the user.</summary>
    public static class ExceptionHelper
    {
        /// <summary>The message of the exception followed by those of its inner exceptions, one a line.</summary>
        public static string GetFullMessage(Exception exception)
        {
            var messages = new List<string>();
            for (var e = exception; e != null; e = e.InnerException)
                messages.Add(e.Message);
            return string.Join(Environment.NewLine, messages);
        }
    }
}
