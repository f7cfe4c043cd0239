namespace jalneLio.Common.Domain.DAL
{
    public abstract class DbInitializer
    {
        /// <summary>
        /// Создаёт рабочую базу, если её нет, и то, что нужно ей помимо схемы сущностей (последовательность ревизий).
        /// </summary>
        public abstract void InitializeDatabase();

        /// <summary>
        /// Удаляет рабочую базу и создаёт её заново (пустой, без схемы сущностей).
        /// </summary>
        public abstract void RecreateWorkingDb();

        /// <summary>
        /// Делает резервную копию рабочей базы в папку <paramref name="folder"/>.
        /// </summary>
        /// <returns>Путь к файлу копии или null, если базы нет.</returns>
        public abstract string BackupDatabase(string folder);
    }
}
