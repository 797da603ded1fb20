// Stand-in for the GameServerInfo library's GameServer: asks one game server for its status over UDP.
//
// Protocol (GameSpy v1 form): one datagram "\status\" is sent to host:port (the port as given,
// nothing added). The server answers with one or more datagrams of backslash-separated pairs
//   \key\value\key\value...\queryid\ID.N
// where N counts the datagrams from 1 and the last one holds "\final\" before its queryid.
// Keys player_N, team_N, score_N, deaths_N and ping_N describe player N; all other keys are
// server values (hostname, gamever, password, dedicated, mission, gametype, gamemode, mod,
// mapname, maxplayers, numplayers, ...). Text is UTF-8.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using StatusQuery = CH.Galletia.Dorvevan.GameTools.GameServerInfo.StatusQuery;

namespace GameServerInfo
{
    public class GameServer
    {
        /// <summary>
        /// Server values that the program reads; a reply without one of them gets "" ("0" for
        /// maxplayers) so that reading it never fails.
        /// </summary>
        private static readonly string[] ExpectedKeys =
        {
            "hostname", "gamever", "password", "dedicated", "mission", "gametype", "gamemode", "mod", "mapname"
        };

        private readonly string host;
        private readonly int port;
        private int timeout = StatusQuery.DefaultTimeoutMilliseconds;
        private bool isOnline;
        private StringDictionary parameters = new StringDictionary();
        private List<Player> players = new List<Player>();
        private int numPlayers;

        /// <summary>
        /// type is not used: every server is asked the same way.
        /// </summary>
        public GameServer(string host, int port, GameType type)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// How long QueryServer waits for the whole answer, in milliseconds (default 2000).
        /// </summary>
        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        /// <summary>
        /// True after a QueryServer that got an answer.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                return isOnline;
            }
        }

        public StringDictionary Parameters
        {
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// The server's numplayers value, or the number of players listed if it sent none.
        /// </summary>
        public int NumPlayers
        {
            get
            {
                return numPlayers;
            }
        }

        public IList<Player> Players
        {
            get
            {
                return players.AsReadOnly();
            }
        }

        /// <summary>
        /// Sends the status query and reads the answer. Returns IsOnline. An unknown host, an
        /// ICMP error or no answer within Timeout leave the server offline; nothing is thrown.
        /// </summary>
        public bool QueryServer()
        {
            isOnline = false;
            parameters = new StringDictionary();
            players = new List<Player>();
            numPlayers = 0;

            List<string> packets = Receive();
            if (packets.Count == 0)
            {
                return false;
            }
            SortedDictionary<int, Player> byIndex = new SortedDictionary<int, Player>();
            foreach (string packet in packets)
            {
                Parse(packet, byIndex);
            }
            players.AddRange(byIndex.Values);
            foreach (string key in ExpectedKeys)
            {
                if (!parameters.ContainsKey(key))
                {
                    parameters[key] = "";
                }
            }
            if (!parameters.ContainsKey("maxplayers"))
            {
                parameters["maxplayers"] = "0";
            }
            if (!int.TryParse(parameters["numplayers"], NumberStyles.Integer, CultureInfo.InvariantCulture, out numPlayers))
            {
                numPlayers = players.Count;
            }
            isOnline = true;
            return true;
        }

        /// <summary>
        /// Sends the request and collects the answer's datagrams until the last one has come
        /// or the time is up. Returns no datagrams if the server cannot be reached.
        /// </summary>
        private List<string> Receive()
        {
            List<string> packets = new List<string>();
            try
            {
                IPAddress address = Resolve(host);
                using (Socket socket = new Socket(address.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
                {
                    // Connected, so that an ICMP "port unreachable" ends the wait at once.
                    socket.Connect(new IPEndPoint(address, port));
                    socket.Send(Encoding.ASCII.GetBytes(StatusQuery.Request));
                    DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                    byte[] buffer = new byte[65536];
                    int finalNumber = -1;
                    while (finalNumber < 0 || packets.Count < finalNumber)
                    {
                        int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (left <= 0)
                        {
                            break;
                        }
                        socket.ReceiveTimeout = left;
                        int length = socket.Receive(buffer);
                        string packet = Encoding.UTF8.GetString(buffer, 0, length);
                        if (!packet.StartsWith("\\", StringComparison.Ordinal))
                        {
                            // Not an answer of this form.
                            continue;
                        }
                        packets.Add(packet);
                        if (packet.Contains("\\final\\"))
                        {
                            finalNumber = PacketNumber(packet);
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // Timed out, refused or unknown host: whatever came so far is used.
            }
            catch (ArgumentException)
            {
                // Empty host name or a port out of range.
            }
            return packets;
        }

        private static IPAddress Resolve(string name)
        {
            IPAddress address;
            if (IPAddress.TryParse(name, out address))
            {
                return address;
            }
            IPAddress[] addresses = Dns.GetHostAddresses(name);
            foreach (IPAddress candidate in addresses)
            {
                if (candidate.AddressFamily == AddressFamily.InterNetwork)
                {
                    return candidate;
                }
            }
            if (addresses.Length == 0)
            {
                throw new SocketException((int)SocketError.HostNotFound);
            }
            return addresses[0];
        }

        /// <summary>
        /// The N of "\queryid\ID.N"; 1 if it is missing or unreadable.
        /// </summary>
        private static int PacketNumber(string packet)
        {
            string[] tokens = packet.Split('\\');
            for (int i = 0; i + 1 < tokens.Length; i++)
            {
                if (tokens[i] == "queryid")
                {
                    int dot = tokens[i + 1].LastIndexOf('.');
                    int number;
                    if (dot >= 0 && int.TryParse(tokens[i + 1].Substring(dot + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) && number > 0)
                    {
                        return number;
                    }
                }
            }
            return 1;
        }

        private void Parse(string packet, SortedDictionary<int, Player> byIndex)
        {
            string[] tokens = packet.Split('\\');
            // The text starts with '\', so tokens[0] is empty and pairs begin at 1.
            for (int i = 1; i < tokens.Length; i += 2)
            {
                string key = tokens[i];
                string value = i + 1 < tokens.Length ? tokens[i + 1] : "";
                if (key == "" || key == "final" || key == "queryid")
                {
                    continue;
                }
                int underscore = key.LastIndexOf('_');
                int index;
                if (underscore > 0 && int.TryParse(key.Substring(underscore + 1), NumberStyles.None, CultureInfo.InvariantCulture, out index))
                {
                    string field = key.Substring(0, underscore);
                    if (field == "player" || field == "team" || field == "score" || field == "deaths" || field == "ping")
                    {
                        Player player;
                        if (!byIndex.TryGetValue(index, out player))
                        {
                            player = new Player();
                            byIndex.Add(index, player);
                        }
                        if (field == "player")
                        {
                            player.Name = value;
                        }
                        else if (field == "team")
                        {
                            player.Team = value;
                        }
                        else if (field == "score")
                        {
                            player.Parameters["kills"] = value;
                        }
                        else if (field == "deaths")
                        {
                            player.Parameters["deaths"] = value;
                        }
                        continue;
                    }
                }
                parameters[key] = value;
            }
        }
    }
}
