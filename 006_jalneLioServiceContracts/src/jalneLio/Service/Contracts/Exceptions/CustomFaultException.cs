/*
 * Abstract exception base that carries an error text and a front-facing message.
 */
using System;

namespace jalneLio.Service.Contracts.Exceptions
{
    public abstract class CustomFaultException : Exception
    {
        public string ErrorMessage { get; set; }
        public string FrontMessage { get; set; }
    }
}
