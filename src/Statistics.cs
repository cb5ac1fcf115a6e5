/*
 * Holds one usage record as four strings and formats it as a comma-separated line.
 */
using System;

namespace GarteNia
{
    public class Statistics
    {
        public Statistics(string mac, string version, string starttime, string end)
        {
            Mac = mac;
            Version = version;
            Starttime = starttime;
            End = end;
        }
        public string Mac
        {
            get { return _mac; }
            set { _mac = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string Starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }

        public string End
        {
            get { return _end; }
            set { _end = value; }
        }
        /// <summary>
        /// Fields in constructor order, joined without escaping and ended with CRLF so consecutive
        /// records stay on separate lines; a null field becomes empty, e.g. "mac,1.0,," when start
        /// and end are null.
        /// </summary>
        public override string ToString()
        {
            return this.Mac + "," + this.Version + "," + this.Starttime + "," + this.End + "\r\n";
        }
        private string _mac;
        private string _version;
        private string _starttime;
        private string _end;
     

    }
}
