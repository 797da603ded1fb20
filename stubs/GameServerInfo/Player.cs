// Stand-in for the GameServerInfo library: one player from a server's status reply.
using System;
using System.Collections.Specialized;

namespace GameServerInfo
{
    public class Player
    {
        private string name = "";
        private string team = "";
        private readonly StringDictionary parameters = new StringDictionary();

        /// <summary>
        /// The player's name (reply key player_N); "" if the server sent none.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            internal set
            {
                name = value;
            }
        }

        /// <summary>
        /// The player's team (reply key team_N); "" if the server sent none.
        /// </summary>
        public string Team
        {
            get
            {
                return team;
            }
            internal set
            {
                team = value;
            }
        }

        /// <summary>
        /// Only "kills" (reply key score_N) and "deaths" (deaths_N), each only if the server sent
        /// it. Nothing else is put here: the program writes every key into a table column.
        /// </summary>
        public StringDictionary Parameters
        {
            get
            {
                return parameters;
            }
        }
    }
}
