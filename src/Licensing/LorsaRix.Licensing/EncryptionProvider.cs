/*
 * Names five cipher algorithms as options for the licensing code's encryption.
 */
namespace LorsaRix.Licensing
{
	internal enum EncryptionProvider
	{
		DES,
		RC2,
		Rijndael,
		TripleDES,
		RC4
	}
}
