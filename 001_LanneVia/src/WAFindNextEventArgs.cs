/*
 * Carries search text and a case-sensitivity flag for a find-next event.
 */
using System;

namespace LanneVia
{
    public class WAFindNextEventArgs : EventArgs
    {
        public string StrData;
        public bool Casesensitive;
    }
}
