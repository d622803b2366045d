using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using LansaNia.Infrastructure.Interface.Services;

namespace LansaNia.Shell
{
    public class ActionCatalogService : IActionCatalogService
    {
        private readonly HashSet<Tuple<string, IActionCondition>> _conditions = new HashSet<Tuple<string, IActionCondition>>();

        public void RegisterSpecificCondition(string action, IActionCondition condition)
        {
            _conditions.Add(Tuple.Create(action, condition));
        }

        /// <summary>
        /// Asks the conditions of the action in turn and stops at the first that refuses.
        /// </summary>
        public bool CanExecute(string action, WorkItem context, object caller, object target)
        {
            return _conditions.Where(c => c.Item1 == action).All(c => c.Item2.CanExecute(action, context, caller, target));
        }
    }
}
