using System.Security.Cryptography;

/// <summary>
/// forEncryption selects which direction of transform is returned.
/// </summary>
interface ITransformProvider
{
    ICryptoTransform CreateTransform(bool forEncryption);
}
