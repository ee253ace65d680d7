using System;
using System.Threading;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>Runs work on the thread that made a view model (its window's thread).</summary>
    public class ViewModelDispatcher
    {
        private readonly SynchronizationContext _context;

        public ViewModelDispatcher(SynchronizationContext context)
        {
            _context = context ?? new SynchronizationContext();
        }

        /// <summary>Runs the method (without arguments) on that thread and waits for it.</summary>
        public void Invoke(Delegate method)
        {
            _context.Send(x => method.DynamicInvoke(), null);
        }

        /// <summary>Puts the method (without arguments) in that thread's queue.</summary>
        public void BeginInvoke(Delegate method)
        {
            _context.Post(x => method.DynamicInvoke(), null);
        }
    }
}
