// Stand-in for the GameServerInfo library: the namespace CH.Galletia.Dorvevan.GameTools.GameServerInfo,
// which MainForm.cs imports without using anything from it. It holds the query's fixed values.
using System;

namespace CH.Galletia.Dorvevan.GameTools.GameServerInfo
{
    /// <summary>
    /// The status query that GameServerInfo.GameServer sends: the GameSpy v1 request
    /// "\status\" as one UDP datagram to the port it is given.
    /// </summary>
    public static class StatusQuery
    {
        public const string Request = "\\status\\";
        public const int DefaultTimeoutMilliseconds = 2000;
    }
}
