/*
 * Delegates that turn a function name with argument expressions, or an identifier, into an
 * expression; the identifier form also outputs parameter expressions.
 */
using System.Linq.Expressions;
namespace Galtania.Silverlight.Extensions.Expressions
{
    public delegate Expression FunctionCallback(string functionName, Expression[] parameters);
    public delegate Expression IdentifierCallback(string identifierName, out ParameterExpression[] parameters);
}
