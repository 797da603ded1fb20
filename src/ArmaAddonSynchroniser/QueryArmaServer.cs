/*
 * Queries an Arma game server through the GameServerInfo library and turns the reply into a text
 * summary and a player table. Perform runs on the caller's thread: it queries, fills ServerText
 * and PlayerList, and then raises MyQueryFinishedEvent with both plus the player counts. If the
 * server is offline it shows a message and raises nothing. QueryFinishedArguments carries those
 * results to subscribers.
 */
using System;
using GameServerInfo;
using System.Data;
using System.Windows;
using System.Collections;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    class QueryArmaServer
    {
        public string ServerText = "";
        public DataTable PlayerList = new DataTable();
        public string IP = "";
        /// <summary>
        /// Default query port; IP starts empty and must be set before Perform.
        /// </summary>
        public int port = 2302;
        public delegate void QueryFinishedEventHandler(object sender, QueryFinishedArguments e);

        private event QueryFinishedEventHandler QueryFinishedEvent;
        /// <summary>
        /// Adding and removing lock on the instance so concurrent subscriptions do not lose
        /// handlers; raising the event takes no lock.
        /// </summary>
        public event QueryFinishedEventHandler MyQueryFinishedEvent
        {
            add
            {
                lock (this)
                    this.QueryFinishedEvent += value;
            }
            remove
            {
                lock (this)
                    this.QueryFinishedEvent -= value;
            }
        }

        public void Perform()
        {
            GameServer Server = new GameServer(IP, port, GameType.Arma);
            Server.QueryServer();
            // When the server is unreachable, the previous ServerText and PlayerList stay as they
            // were and no event is raised.
            if (!Server.IsOnline)
            {
                MessageBox.Show("Server unreachable");
                return;
            }
            // ServerText starts again on every call, so a repeated call on one instance shows one
            // summary.
            ServerText = "HostName: " + Server.Parameters["hostname"].ToString() + "\r\n";
            ServerText = ServerText + "Arma Version: " + Server.Parameters["gamever"].ToString() + "\r\n";
            
            // The password and dedicated flags are tested against the text "1"; any other value
            // counts as off.
            if (Server.Parameters["password"] == "1")
                ServerText = ServerText + "USING PASSWORD\r\n";

            if (Server.Parameters["dedicated"] == "1")
                ServerText = ServerText + "Dedicated Server\r\n";
            else
                ServerText = ServerText + "Non-Dedicated Server\r\n";

            ServerText = ServerText + "Mission: " + Server.Parameters["mission"].ToString() + "\r\n";
            ServerText = ServerText + "Gametype: " + Server.Parameters["gametype"].ToString() + "\r\n";
            ServerText = ServerText + "Gamemode: " + Server.Parameters["gamemode"].ToString() + "\r\n";
            ServerText = ServerText + "Mods: " + Server.Parameters["mod"].ToString() + "\r\n";
            ServerText = ServerText + "Island: " + Server.Parameters["mapname"].ToString() + "\r\n";
            // Reads like "12/64 players": the count comes from NumPlayers, the maximum from the
            // server's maxplayers parameter.
            ServerText = ServerText + Server.NumPlayers.ToString() + "/" + Server.Parameters["maxplayers"].ToString() + " players" + "\r\n";

            // A new table on every call, so the columns below are added to an empty one.
            PlayerList = new DataTable();
            PlayerList.Columns.Add("Player", System.Type.GetType("System.String"));
            PlayerList.Columns.Add("kills", System.Type.GetType("System.String"));
            PlayerList.Columns.Add("deaths", System.Type.GetType("System.String"));

            foreach (Player Client in Server.Players)
            {
                DataRow PlayerRow = PlayerList.NewRow();
                PlayerRow["Player"] = Client.Name;
                // A player with a team gets it appended, so name "X" in team "Blue" becomes
                // "X(Blue) ".
                if (Client.Team != "")
                    PlayerRow["Player"] = PlayerRow["Player"] + "(" + Client.Team + ") ";

                // Each per-player parameter goes into the column of the same name, so every key
                // reported must be Player, kills or deaths. DataRow throws ArgumentException for
                // any other name, which leaves Perform before the event is raised.
                foreach (DictionaryEntry Item in Client.Parameters)
                    PlayerRow[Item.Key.ToString()] = Item.Value.ToString();

                PlayerList.Rows.Add(PlayerRow);
            }

             if (QueryFinishedEvent != null)
             {
                 // maxplayers is converted to a number here, so a non-numeric value throws from
                 // Convert.ToInt32 after the table is already built.
                 QueryFinishedEvent(this, new QueryFinishedArguments(PlayerList, ServerText, Server.NumPlayers, Convert.ToInt32(Server.Parameters["maxplayers"])));
             }
        }
    }
    /// <summary>
    /// Holds a summary text and a player table, like QueryFinishedArguments without the player
    /// counts.
    /// </summary>
    public class QueryArguments
    {
        public string ServerText;
        public DataTable PlayerList;
        public QueryArguments(DataTable PlayerList, string ServerText)
        {
            this.ServerText = ServerText;
            this.PlayerList = PlayerList;
        }
    }
    /// <summary>
    /// Event payload holding the same PlayerList instance as the querier's field; a later Perform
    /// replaces that field with a new table, leaving the one a handler already holds untouched.
    /// </summary>
    public class QueryFinishedArguments : EventArgs
    {
        public string ServerText;
        public DataTable PlayerList;
        public int CurrentPlayers;
        public int MaximumPlayers;
        public QueryFinishedArguments(DataTable PlayerList, string ServerText, int CurrentPlayers, int MaximumPlayers)
        {
            this.ServerText = ServerText;
            this.PlayerList = PlayerList;
            this.CurrentPlayers = CurrentPlayers;
            this.MaximumPlayers = MaximumPlayers;
        }
    }

}
