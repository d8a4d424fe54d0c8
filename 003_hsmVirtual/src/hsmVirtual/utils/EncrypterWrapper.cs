namespace hsmVirtual.utils
{
    public class EncrypterWrapper
    {
        public EncrypterWrapper()
        {

        }
    }
}
