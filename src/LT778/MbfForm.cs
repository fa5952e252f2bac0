namespace LT778
{
    /// <summary>
    /// Holds the text of the last message that spComForm showed.
    /// </summary>
    public class MbfForm
    {
        public static string MsgString1;
    }
}
