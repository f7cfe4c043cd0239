using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Common.Deployment.Update
{
    /// <summary>
    ///     Основной интерфейс для загрузки данных из внешних хранилищ.
    ///     Предоставляет список обязательных файлов на скачивание.
    /// </summary>
    /// <remarks>
    ///     Можно использовать либо синхронный, либо асинхронный интерфейс,
    ///     но запускать их сразу обоих нельзя.
    /// </remarks>
    public interface IDownloadEngine
    {
        /// <summary>
        ///     Создать интерфейс для загрузки указанных файлов.
        ///     Желательно использовать сервер, способный доставить указанные файлы
        ///     быстрее остальных.
        /// </summary>
        /// <param name="fileset">"url" - имя файла, по которому будет произведено скачивание в Storage "local" - локальное имя папки, куда сложится скаченный контент</param>
        Task<IDownloadFileBatch> CreateBatchAsync(IEnumerable<(Uri url, string local)> fileset);
    }
}
