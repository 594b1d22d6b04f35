/*
 * Pairs a provider type with a method name, set either through the two-argument constructor or
 * later through the properties.
 */
namespace Galtania.Silverlight.Extensions.Expressions
{
    public class FunctionDefinition
    {
        public FunctionDefinition()
        {
        }

        public FunctionDefinition(System.Type provider, string methodName)
        {
            this.Provider = provider;
            this.MethodName = methodName;
        }

        public System.Type Provider { get; set; }
        public string MethodName { get; set; }
    }
}
