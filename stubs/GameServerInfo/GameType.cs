// Stand-in for the GameServerInfo library: the kind of game server to query.
using System;

namespace GameServerInfo
{
    public enum GameType
    {
        Arma
    }
}
