using System;
using System.Linq.Expressions;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Names a property of T from an expression (p => p.Name), so that bindings and the
    /// CellChanged data members stay right when a property is renamed.
    /// </summary>
    public static class PropertySF<T>
    {
        public static string GetPropertyName(Expression<Func<T, object>> oProperty)
        {
            Expression oBody = oProperty.Body;
            // Value-type properties come boxed: p => (object)p.TestkV
            if (oBody is UnaryExpression oConvert)
            {
                oBody = oConvert.Operand;
            }
            return ((MemberExpression)oBody).Member.Name;
        }
    }
}
