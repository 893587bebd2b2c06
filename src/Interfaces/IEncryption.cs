/*
 * Single-method contract that returns an encrypted form of a string.
 */
namespace EntityServices.Interfaces
{
public interface IEncryption
{
    string EncryptString(string str);
}
}
