/*
 * Carries a ConnectionResult code for failed server connections and keeps it through serialization
 * under the "Result" key. Create turns a WebException into this exception. It starts from
 * CONNECTION_ERROR and, when the server's response has the auth-result header, parses that
 * header's value as an enum member name. If reading or parsing fails, it logs a warning and
 * returns INTERNAL_ERROR instead. The WebException is kept as the inner exception on both paths.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

using log4net;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    /// <summary>
    /// Исключение, которое возникает при ошибках соединения с сервером
    /// </summary>
    [Serializable]
    public class ConnectionException : System.Exception
    {
        /// <summary>
        /// Результат проверки соединения.
        /// </summary>
        private readonly ConnectionResult result;

        /// <summary>
        /// Конструктор по коду
        /// </summary>
        public ConnectionException(ConnectionResult result) : base(result.ToString())
        {
            this.result = result;
        }

        /// <summary>
        /// Конструктор по коду
        /// </summary>
        public ConnectionException(ConnectionResult result, System.Exception innerException) : base(result.ToString(), innerException)
        {
            this.result = result;
        }

        /// <summary>
        /// Конструктор для сериализации
        /// </summary>
        protected ConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads back the key written by GetObjectData, so the two names must stay equal.
            result = (ConnectionResult)info.GetValue("Result", typeof(ConnectionResult));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Result", result);
        }

        /// <summary>
        /// Результат проверки подключения.
        /// </summary>
        public ConnectionResult Result 
        {
            get { return result; }
        }

        /// <summary>
        /// Создать исключение из WebException
        /// </summary>
        public static ConnectionException Create(WebException e)
        {
            try
            {
                var connectionResult = ConnectionResult.CONNECTION_ERROR;
                if (e.Response != null)
                {
                    // A response without this header leaves the result at CONNECTION_ERROR.
                    var val = e.Response.Headers.Get(RPCHeaders.AUTH_RESULT.Name);
                    if (val != null)
                    {
                        // Enum.Parse throws for a value that names no member, and the catch below
                        // handles it.
                        connectionResult = (ConnectionResult)System.Enum.Parse(typeof(ConnectionResult), val);
                    }
                }

                return new ConnectionException(connectionResult, e);
            }
            catch (System.Exception ex)
            {
                LOG.Warn("Cannot parse connection error", ex);
            }
            // Reached only when the try block threw.
            return new ConnectionException(ConnectionResult.INTERNAL_ERROR, e);
        }

        private static readonly ILog LOG = LogFactory.Instance.GetLogger(typeof (ConnectionException));
    }
}
