// Stand-in for a game server, as far as the program sees one: it only answers the UDP status query
// (GameSpy v1 form, see stubs/GameServerInfo/GameServer.cs) on 127.0.0.1, with the server values and
// players given on its command line. It runs until it is killed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace GameServer
{
    /// <summary>
    /// Builds one list of server values and players from the defaults and the command line, then
    /// answers every datagram that holds "\status\" with that same list; only the queryid counter
    /// changes between replies, unlike a real server, whose values follow the running game.
    /// </summary>
    internal static class Program
    {
        private const int MaxDatagram = 1400;

        private const string Usage =
            "Usage: GameServer PORT [KEY=VALUE ...] [player=NAME:TEAM:KILLS:DEATHS ...]\n" +
            "\n" +
            "Answers the UDP status query \"\\status\\\" on 127.0.0.1:PORT (PORT 0 picks a free port;\n" +
            "the port in use is printed) until it is killed.\n" +
            "\n" +
            "KEY=VALUE   a server value, e.g. hostname=Test gamever=1.08 password=0 dedicated=1\n" +
            "            mission=Coop gametype=COOP gamemode=openplaying mod=@a;@b mapname=Sara\n" +
            "            maxplayers=10 (any other key is sent as well).\n" +
            "            Defaults: hostname=Stand-in server, gamever=1.0, password=0, dedicated=1,\n" +
            "            mission, gametype, mod, mapname empty, gamemode=openplaying,\n" +
            "            maxplayers=10, numplayers=number of players given.\n" +
            "player=...  one player; TEAM may be empty, KILLS and DEATHS default to 0,\n" +
            "            e.g. player=Bob:Blue:3:1 player=Ann::0:2. NAME and TEAM cannot hold ':'.\n" +
            "A '\\' in any value is sent as '/'.\n" +
            "\n" +
            "Reply: \\key\\value... pairs, player N as player_N, team_N, score_N (kills),\n" +
            "deaths_N; split into datagrams of at most 1400 bytes, each ending in \\queryid\\ID.N,\n" +
            "the last one with \\final\\ before it.\n";

        private static int Main(string[] args)
        {
            int port;
            if (args.Length == 0)
            {
                Console.Write(Usage);
                return 2;
            }
            if (!int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port) || port > 65535)
            {
                Console.Error.WriteLine("Not a port: " + args[0]);
                Console.Error.Write(Usage);
                return 2;
            }

            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            List<string[]> players = new List<string[]>();
            Set(values, "hostname", "Stand-in server");
            Set(values, "gamever", "1.0");
            Set(values, "password", "0");
            Set(values, "dedicated", "1");
            Set(values, "mission", "");
            Set(values, "gametype", "");
            Set(values, "gamemode", "openplaying");
            Set(values, "mod", "");
            Set(values, "mapname", "");
            Set(values, "maxplayers", "10");
            bool numPlayersGiven = false;

            for (int i = 1; i < args.Length; i++)
            {
                int equals = args[i].IndexOf('=');
                if (equals <= 0)
                {
                    Console.Error.WriteLine("Not KEY=VALUE: " + args[i]);
                    Console.Error.Write(Usage);
                    return 2;
                }
                string key = args[i].Substring(0, equals).ToLowerInvariant();
                string value = args[i].Substring(equals + 1);
                if (key == "player")
                {
                    string[] parts = value.Split(':');
                    players.Add(new string[]
                    {
                        parts[0],
                        parts.Length > 1 ? parts[1] : "",
                        parts.Length > 2 && parts[2] != "" ? parts[2] : "0",
                        parts.Length > 3 && parts[3] != "" ? parts[3] : "0"
                    });
                }
                else
                {
                    Set(values, key, value);
                    numPlayersGiven |= key == "numplayers";
                }
            }
            if (!numPlayersGiven)
            {
                Set(values, "numplayers", players.Count.ToString(CultureInfo.InvariantCulture));
            }
            for (int i = 0; i < players.Count; i++)
            {
                string n = i.ToString(CultureInfo.InvariantCulture);
                values.Add(new KeyValuePair<string, string>("player_" + n, players[i][0]));
                values.Add(new KeyValuePair<string, string>("team_" + n, players[i][1]));
                values.Add(new KeyValuePair<string, string>("score_" + n, players[i][2]));
                values.Add(new KeyValuePair<string, string>("deaths_" + n, players[i][3]));
            }

            UdpClient server;
            try
            {
                server = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("Cannot listen on 127.0.0.1:" + port + ": " + ex.Message);
                return 1;
            }
            int actualPort = ((IPEndPoint)server.Client.LocalEndPoint).Port;
            Console.WriteLine("GameServer listening on 127.0.0.1:" + actualPort);
            Console.Out.Flush();

            int queryId = 0;
            while (true)
            {
                IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try
                {
                    request = server.Receive(ref client);
                }
                catch (SocketException)
                {
                    // For example an ICMP error left by an earlier answer; keep serving.
                    continue;
                }
                string text = Encoding.ASCII.GetString(request);
                if (!text.Contains("\\status\\"))
                {
                    continue;
                }
                queryId++;
                foreach (byte[] datagram in BuildReply(values, queryId))
                {
                    server.Send(datagram, datagram.Length, client);
                }
                Console.WriteLine("Answered status query " + queryId + " from " + client);
                Console.Out.Flush();
            }
        }

        /// <summary>
        /// Sets a value, replacing an earlier one with the same key.
        /// </summary>
        private static void Set(List<KeyValuePair<string, string>> values, string key, string value)
        {
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i].Key == key)
                {
                    values[i] = new KeyValuePair<string, string>(key, value);
                    return;
                }
            }
            values.Add(new KeyValuePair<string, string>(key, value));
        }

        private static List<byte[]> BuildReply(List<KeyValuePair<string, string>> values, int queryId)
        {
            List<StringBuilder> texts = new List<StringBuilder>();
            StringBuilder current = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in values)
            {
                string piece = "\\" + pair.Key.Replace('\\', '/') + "\\" + pair.Value.Replace('\\', '/');
                // Room is left for "\final\\queryid\ID.N".
                if (current.Length > 0 && Encoding.UTF8.GetByteCount(current.ToString() + piece) > MaxDatagram - 40)
                {
                    texts.Add(current);
                    current = new StringBuilder();
                }
                current.Append(piece);
            }
            texts.Add(current);

            List<byte[]> datagrams = new List<byte[]>();
            for (int i = 0; i < texts.Count; i++)
            {
                if (i == texts.Count - 1)
                {
                    texts[i].Append("\\final\\");
                }
                texts[i].Append("\\queryid\\").Append(queryId).Append('.').Append(i + 1);
                datagrams.Add(Encoding.UTF8.GetBytes(texts[i].ToString()));
            }
            return datagrams;
        }
    }
}
