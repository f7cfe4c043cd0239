/*
 * Kinds of component, with Unknown first so it is the default zero value.
 */
namespace Brarovo.Common.Deployment.Update
{
    public enum RmsComponentType
    {
        Unknown,

        Front,

        Office,

        Agent
    }
}
