namespace TS_500PC.Share
{
    /// <summary>
    /// ON/OFF
    /// </summary>
    public enum Flag
    {
        /// <summary>
        /// ON
        /// </summary>
        ON = 1,
        /// <summary>
        /// OFF
        /// </summary>
        OFF = 0
    }
}
