namespace EnCryptDecrypt
{
    /// <summary>
    /// 007's Crypt under the name that 001, 003 and 004 use; their own copies
    /// (001/003 src/EnCryptDecrypt/Crypt.cs) stay out of the build, so all parts share one key.
    /// </summary>
    public class Crypt : EncryptDecrypt.Crypt { }
}
