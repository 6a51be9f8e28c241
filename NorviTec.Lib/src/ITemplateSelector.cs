/*
 * Disposable contract that filters a name-to-value document dictionary into a list, returning a
 * success flag.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorviTec
{
    public interface ITemplateSelector : IDisposable
    {
        bool PreselectTemplates(Dictionary<string, string> docs, out List<string> filtered);
    }
}
