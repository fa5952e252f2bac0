namespace EvneRia
{
    /// <summary>
    /// Holds the lines of the memory file, which SubFunc reads and writes 13-byte frequency
    /// records in.
    /// </summary>
    class ChSetForm
    {
        public static string[] FileAllCotent;
    }
}
