/// <summary>
/// TTSQUeue mode enumeration used for adding items to the queue.
/// </summary>
public enum TTSQueueMode
{
    /// <summary>
    /// Flush is zero, so it is this enum's default value.
    /// </summary>
    Flush = 0,
    Add
} // END TTSQueueMode Enumeration
