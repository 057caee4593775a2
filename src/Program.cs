/*
 * Starts the Windows Forms application and provides two LINQ-style extensions used by the registry
 * dump: a lazy depth-first Traverse and an eager ForEach.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalsaTia
{
    class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread; Run blocks until the
        /// form closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

    public static class RegistryExtensions
    {
        /// <summary>
        /// Yields each item, then recursively everything fnRecurse returns for it, before moving to
        /// the next sibling (pre-order). A null result means the item has no children.
        /// </summary>
        public static IEnumerable<T> Traverse<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> fnRecurse)
        {
            foreach (var item in source)
            {
                yield return item;
                var seqRecurse = fnRecurse(item);
                if (seqRecurse == null)
                {
                    continue;
                }
                foreach (var itemRecurse in Traverse(seqRecurse, fnRecurse))
                {
                    yield return itemRecurse;
                }
            }
        }

        /// <summary>
        /// Runs action at once on every item, which forces lazy sequences such as Traverse to be
        /// enumerated.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
