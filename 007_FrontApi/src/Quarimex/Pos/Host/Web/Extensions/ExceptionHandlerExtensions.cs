/*
 * Adds two pipeline steps that turn errors into JSON bodies. UseCustomExceptionHandler catches
 * exceptions thrown further down the pipeline and writes either a fault detail or an ErrorInfo
 * with a status code. UseCustom404Handler fills in a JSON body for 404 responses that have not
 * started writing, then passes the request to an optional callback.
 */
using System;
using System.Net;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using jalneLio.Service.Contracts.Api.Data;
using jalneLio.Common.Exceptions;
using Quarimex.Pos.Contracts.Exceptions;

namespace Quarimex.Pos.Host.Web.Extensions
{
    public static class ExceptionHandlerExtensions
    {
        public static void UseCustomExceptionHandler(this IApplicationBuilder app)
        {
            app.UseExceptionHandler(errorApp =>
            {
                errorApp.Run(async context =>
                {
                    var exceptionHandlerPathFeature = context.Features.Get<IExceptionHandlerPathFeature>();
                    // Without the exception feature the exception is null, which falls through to
                    // a 500 with a null message.
                    var exception = exceptionHandlerPathFeature?.Error;

                    // Service faults keep their own status code and are written as their Detail
                    // object, not wrapped in ErrorInfo.
                    if (exception is WebFaultException<QuarimexServiceFault> fault)
                    {
                        context.Response.StatusCode = (int)fault.StatusCode;
                        context.Response.ContentType = "application/json; charset=utf-8";
                        await context.Response.WriteAsync(JsonConvert.SerializeObject(fault.Detail));
                        return;
                    }

                    // ApiException supplies its own status, and every other exception becomes 500.
                    var statusCode = exception is ApiException apiException ? apiException.HttpStatusCode : HttpStatusCode.InternalServerError;
                    context.Response.StatusCode = (int)statusCode;
                    context.Response.ContentType = "application/json; charset=utf-8";
                    await context.Response.WriteAsync(JsonConvert.SerializeObject(new ErrorInfo { HttpStatusCode = statusCode, Message = exception?.Message }));
                });
            });
        }

        public static void UseCustom404Handler(this IApplicationBuilder app, Action<HttpRequest> pathHandler = null)
        {
            app.Use(async (context, next) =>
            {
                // The check runs after the rest of the pipeline, so it sees the final status. If a
                // body has already started, nothing is added.
                await next();
                if (context.Response.StatusCode != 404 || context.Response.HasStarted)
                {
                    return;
                }

                context.Response.ContentType = "application/json; charset=utf-8";
                var response = new ErrorInfo
                {
                    HttpStatusCode = HttpStatusCode.NotFound,
                    Message = "Endpoint not found"
                };
                await context.Response.WriteAsync(JsonConvert.SerializeObject(response));
                // The callback runs only after the JSON body has been written.
                pathHandler?.Invoke(context.Request);
            });
        }

    }
}
