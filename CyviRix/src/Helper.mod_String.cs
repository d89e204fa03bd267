namespace CyviRix.Helper
{
    /// <summary>
    /// String helpers for the browser calls.
    /// </summary>
    public static class mod_String
    {
        /// <summary>
        /// Gathers the option strings of a browser call ("Highlight", "NoRegEx", ...) into the
        /// array that its params argument takes.
        /// </summary>
        public static string[] args(params string[] Args)
        {
            return Args;
        }
    }
}
