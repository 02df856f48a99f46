namespace GUI
{
    /// <summary>
    /// Passed to the native code as a raw int: Encrypt is 0, Decrypt is 1.
    /// </summary>
    public enum Mode
    {
        Encrypt,
        Decrypt
    }

    /// <summary>
    /// The ciphers that CallingClass.start branches on, in its order.
    /// </summary>
    public enum AlgorithmSelection
    {
        Present80,
        Prince128,
        Speck96,
        Speck128,
        Simon96,
        Simon128,
        Present128,
        Twine80
    }
}
