/*
 * Tags an error-code enum with its error type name, as LoyaltyError carries Workflow.
 */
using System;

namespace jalneLio.Common.Enums.Attributes;

public class ErrorCodesContainerAttribute : Attribute
{
    public ErrorCodesContainerAttribute(string errorTypeName)
    {
        ErrorTypeName = errorTypeName;
    }

    public string ErrorTypeName { get; }
}
