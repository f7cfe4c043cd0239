/*
 * Immutable bundle of an id, a key and a salt, set only through the constructor.
 */
namespace jalneLio.Service.Contracts.Data.BizSettings
{
    public class EncryptionParameters
    {
        public EncryptionParameters(int id, string key, string salt)
        {
            Id = id;
            Key = key;
            Salt = salt;
        }

        public int Id { get; }
        public string Key { get; }
        public string Salt { get; }
    }
}
