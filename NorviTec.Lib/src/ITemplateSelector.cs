using System;
using System.Windows.Forms;
using System.Collections.Generic;
using M = System.Collections.Generic.Dictionary<string, string>;

namespace NorviTec
{
    public interface ITemplateSelector : IDisposable
    {
        /// <summary>
        /// Takes a key-to-value map like the one Config.GetAvailDocs returns. It must assign
        /// filtered before returning.
        /// </summary>
        bool PreselectTemplates(M docs, out List<string> filtered);
    }
}
