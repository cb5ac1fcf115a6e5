/*
 * Event data that carries a version and a source string, which Update.InitForm reads.
 */
using System;

namespace GarteNia
{
    public class MyEventArgs : EventArgs
    {
        public string Version { get; set; }
        public string Source { get; set; }
    }
}
