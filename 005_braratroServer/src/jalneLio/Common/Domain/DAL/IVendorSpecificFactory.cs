using NHibernate.Cfg;

namespace jalneLio.Common.Domain.DAL
{
    /// <summary>
    /// Всё, что зависит от СУБД: строка подключения, диалект NHibernate, создание и резервное копирование базы.
    /// </summary>
    public interface IVendorSpecificFactory
    {
        IConnectionStringHelper GetConnectionStringHelper();

        DbInitializer GetDbInitializer();

        void ConfigureHibernate(Configuration cfg);
    }
}
