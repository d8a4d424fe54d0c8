namespace Encrypt
{
    /// <summary>
    /// Holds the sizes used for the cipher; the class has no state beyond these constants.
    /// </summary>
    public class ServiceCrypt
    {
        public ServiceCrypt()
        {
        }

        /// <summary>
        /// Block size in bytes; 16 bytes is 128 bits.
        /// </summary>
        const int _block_size = 16;
        /// <summary>
        /// Key length in bytes; 32 bytes is 256 bits.
        /// </summary>
        const int _key_len = 32;
    }

}
