namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// The archive extension of the selected server: ".zip" until its modfolders.txt says ":.7z:".
    /// </summary>
    public static class ServerCompression
    {
        public static string Mode = ".zip";
    }
}
