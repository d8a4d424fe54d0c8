using System;

namespace RTPreCore
{
  /// <summary>
  /// Holds one attribute as a type, a byte value and a length; nothing here keeps ulValueLen equal
  /// to pValue.Length.
  /// </summary>
  public class PKCS11_CK_ATTRIBUTE
  {
    public Enum type;
    public byte[] pValue;
    public ulong ulValueLen;

    // [MANUAL] Start region 'constructors'
    public PKCS11_CK_ATTRIBUTE ()
    {
    }

    // [MANUAL] End region 'constructors'

  }

}
